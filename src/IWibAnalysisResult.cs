using System;
using System.Collections.Generic;

namespace Pegasus.Client.Core.ViewObjects
{
    /// <summary>
    /// A quality warning on one measurement, together with the help topics the user can open for
    /// it.
    /// </summary>
    public interface IWibAnalysisResult
    {
        Guid MeasurementId { get; }

        string AnalysisType { get; }
        /// <summary>
        /// Name of individual analyte e.g. "A260A230"
        /// </summary>
        string ComponentName { get; }

        //The following are raw analytical data for WIB type results that are not channel related
        Dictionary<string, object> WibSpectra { get; }

        //The following are actual analytical results for WIB type results
        Dictionary<string, object> WibResults { get; }

        /// <summary>
        /// HelpStatus is the status key, such as "Good", "WarningAboveLimit", "WarningBelowLimit"
        /// or "CantCalculate". HelpLevels is built from it.
        /// </summary>
        string HelpStatus { get; }
        List<WibHelpLevel> HelpLevels { get; }
    }
}
