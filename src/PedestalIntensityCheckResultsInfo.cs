/*
 * Carries the outcome of a pedestal intensity check for display: status text for the UV, visible
 * and bias parts, numeric readings, and one item per measured sample. The constructor starts
 * ResultList empty so items can be added without a null check.
 */
using System;
using System.Collections.Generic;

namespace Pegasus.Client.Core.ViewObjects
{
    public class PedestalIntensityCheckResultsInfo
    {
        public PedestalIntensityCheckResultsInfo()
        {
            ResultList = new List<PedestalIntensityCheckResultsItem>();
        }

        public string UvStatus { get; set; }

        public string VisStatus { get; set; }

        public string BiasStatus { get; set; }

        public bool UseCuvette { get; set; }

        public string SerialNumber { get; set; }

        public string LastRunDateTime { get; set; }

        public string StrUvTime { get; set; }

        public string StrVisTime { get; set; }

        public double ValBias { get; set; }

        public double ValShift { get; set; }

        public double ValOffset { get; set; }

        public double ValWave1 { get; set; }

        public double ValWave2 { get; set; }

        public double ValWave3 { get; set; }

        public double ValWave4 { get; set; }

        public double ValWave5 { get; set; }

        /// <summary>
        /// Per-sample results; replacing the list through the setter can make it null.
        /// </summary>
        public IList<PedestalIntensityCheckResultsItem> ResultList { get; set; }
    }

    /// <summary>
    /// One sample's line in the check results, holding its status text, details and measurement
    /// time.
    /// </summary>
    public class PedestalIntensityCheckResultsItem
    {
        public string SampleName { get; set; }

        public string Status { get; set; }

        public string Details { get; set; }

        public DateTime MeasurementTime { get; set; }
    }
}
