using System;
using System.Collections.Generic;

namespace Pegasus.Common.Contracts.AnalysisEngine
{
    /// <summary>
    /// Kinds of metadata that the analysis engine attaches to a measurement.
    /// </summary>
    public enum AnalysisMetaDataType
    {
        Alert,
        AnalysisAlert,
        DecompressionResults,
        Percentage,
        Decon,
        ProteinPurityDeconvolutionResults,
    }

    /// <summary>
    /// One piece of metadata from the analysis engine: a warning, or deconvolution results.
    /// </summary>
    public class AnalysisAlertMetaData
    {
        public AnalysisAlertMetaData()
        {
            DeconvolutionResults = new List<DeconvolutionResult>();
        }

        public AnalysisMetaDataType MetaDataType { get; set; }

        public WibMetaData WibMetaData { get; set; }

        public List<DeconvolutionResult> DeconvolutionResults { get; set; }
    }

    /// <summary>
    /// The warning that a metadata entry carries.
    /// </summary>
    public class WibMetaData
    {
        public string AnalysisType { get; set; }

        public string ComponentName { get; set; }

        /// <summary>
        /// The status key, such as "Good", "WarningAboveLimit", "WarningBelowLimit" or
        /// "CantCalculate".
        /// </summary>
        public string HelpStatus { get; set; }

        public Guid MeasurementId { get; set; }
    }

    /// <summary>
    /// One deconvolution: its values by name, and its spectra by name as serialized text.
    /// </summary>
    public class DeconvolutionResult
    {
        public DeconvolutionResult()
        {
            Results = new Dictionary<string, object>();
            Spectra = new Dictionary<string, object>();
        }

        public Dictionary<string, object> Results { get; set; }

        public Dictionary<string, object> Spectra { get; set; }
    }
}
