namespace Pegasus.Client.Core.ViewObjects
{
    /// <summary>
    /// Class that encapsulates an intensity check spectral results
    /// </summary>
    public class IntensityCheckSpectralData : SpectralDataInfo
    {
        #region Constructor

        /// <summary>
        /// Pass/fail fields start null until a caller sets them.
        /// </summary>
        public IntensityCheckSpectralData() : base() { }
        #endregion

        /// <summary>
        /// Read-only aliases for the grid columns. They always mirror PassFailStatus and
        /// PassFailMessage, so set those instead.
        /// </summary>
        public string Status { get { return PassFailStatus; } }
        public string Details { get { return PassFailMessage; } }

        #region Properties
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

        public string SpectrumType { get; set; }

        #endregion


    }
}
