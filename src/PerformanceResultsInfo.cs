using System.Collections.Generic;

namespace Pegasus.Client.Core.ViewObjects
{
    /// <summary>
    /// The class that represents the performance results, this contains multiple PerformanceResultItem and the pass/fail status
    /// </summary>
    public class PerformanceResultsInfo
    {
        #region Constructor

        /// <summary>
        /// The constructor for the class
        /// </summary>
        public PerformanceResultsInfo()
        {
            // Starts with an empty list so callers can add items without a null check. The public
            // setter can still replace it with null.
            ResultList = new List<PerformanceResultItem>();
        }

        #endregion

        #region Properties
        /// <summary>
        /// The list of performance results
        /// </summary>
        public IList<PerformanceResultItem> ResultList { get; set; }

        /// <summary>
        /// The pass/fail status
        /// </summary>
        public string PassFailStatus { get; set; }

        /// <summary>
        /// The passfail status display
        /// </summary>
        public string PassFailDisplayStatus { get; set; }

        /// <summary>
        /// The passfail status message
        /// </summary>
        public string PassFailMessage { get; set; }

        /// <summary>
        /// Number of valid measurements collected
        /// </summary>
        public int NumMeasurementsComplete { get; set; }
        #endregion
    }
}
