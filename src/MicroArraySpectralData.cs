namespace Pegasus.Client.Core.ViewObjects
{
    /// <summary>
    /// Adds microarray dye results to the nucleic acid data. Dye1 and Dye2 are left null until set,
    /// so two-dye display code must handle a missing dye.
    /// </summary>
    public class MicroArraySpectralData : NucleicAcidSpectralData
    {
        #region Public Properties
        /// <summary>
        /// The average result A230
        /// </summary>
        public double AvgA230 { get; set; }

        /// <summary>
        /// The nucleic acid type name in the result
        /// </summary>
        public string NucleicAcidType { get; set; }

        /// <summary>
        /// The extinction coefficient of nucleic acid
        /// </summary>
        public double ExtCoeff { get; set; }
        /// <summary>
        /// The first dye component
        /// </summary>
        public Dye Dye1 { get; set; }
        /// <summary>
        /// The second dye container
        /// </summary>
        public Dye Dye2 { get; set; }
        /// <summary>
        /// The first dye concentration
        /// </summary>
        public double Dye1Concentration { get; set; }
        /// <summary>
        /// The second dye concentration
        /// </summary>
        public double Dye2Concentration { get; set; }
        /// <summary>
        /// The first dye absorbance at its peak
        /// </summary>
        public double Dye1Absorbance { get; set; }
        /// <summary>
        /// The second dye absorbance at its peak
        /// </summary>
        public double Dye2Absorbance { get; set; }
        /// <summary>
        /// The nucleic acid factor
        /// </summary>
        public double NucleicAcidFactor { get; set; }
        /// <summary>
        /// The final calculated absorbance
        /// </summary>
        public double AnalysisAbsorbance { get; set; }

        /// <summary>
        /// The modified string representation of the correction/measurement wavelength
        /// </summary>
        public string AnalysisCorrectionString { get; set; }

        #endregion
    }
}
