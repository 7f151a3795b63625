using System;
using System.Collections.Generic;

namespace Pegasus.Client.Core.ViewObjects
{
    /// <summary>
    /// Base for the warning types. Subclasses supply only the fixed AnalysisType string that
    /// WibAnalysisResults switches on.
    /// </summary>
    public abstract class WibAnalysisResult : IWibAnalysisResult
    {
        /// <summary>
        /// The collections start empty rather than null. Because the setters are public, a caller
        /// can still replace them with null, and the help lookups may assign null.
        /// </summary>
        protected WibAnalysisResult()
        {
            WibResults = new Dictionary<string, object>();
            WibSpectra = new Dictionary<string, object>();
            HelpLevels = new List<WibHelpLevel>();
        }

        public Guid MeasurementId { get; set; }
        public string ComponentName { get; set; }

        //The following are raw analytical data for WIB type results that are not channel related
        public Dictionary<string, object> WibSpectra { get; set; }

        //The following are actual analytical results for WIB type results
        public Dictionary<string, object> WibResults { get; set; }

        public string HelpStatus { get; set; }

        public List<WibHelpLevel> HelpLevels { get; set; }

        public abstract string AnalysisType { get; }
    }
}
