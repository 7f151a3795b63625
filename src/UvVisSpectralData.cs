using DataVectorInterfaces;
using Pegasus.Common.Constants;

namespace Pegasus.Client.Core.ViewObjects
{
    /// <summary>
    /// Class that encapsulates a UvVis measurement
    /// </summary>
    public class UvVisSpectralData : SpectralDataInfo
    {
        #region Properties

        /// <summary>
        /// The list of wavelengths in this scan
        /// </summary>
        public System.Collections.Generic.List<int> UvVisWavelength { get; set; }

        /// <summary>
        /// The list of absorbance in this scan
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<double?> UvVisAbsorbance { get; set; }

        /// <summary>
        /// The modified string representation of the pathlength used in the measurement
        /// </summary>
        public string PathlengthUsed { get; set; }

        /// <summary>
        /// The modified string representation of the analytical wavelength used in analysis
        /// </summary>
        public string AnalyticalWavelengthString { get; set; }
        #endregion
    }
}
