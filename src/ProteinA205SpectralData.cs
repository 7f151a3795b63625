using Pegasus.Common.Constants;
using Prism.Mvvm;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Pegasus.Client.Core.ViewObjects
{
    /// <summary>
    /// Class that encapsulates a protein A205 measurement
    /// </summary>
    public class ProteinA205SpectralData : SpectralDataInfo
    {
        /// <summary>
        /// Backing fields for the notifying properties. QuantResultList, AvgA205, ProteinType and
        /// ExtCoeff do not notify.
        /// </summary>
        private ObservableCollection<object> _quantResultValues;
        private ProteinUnitsEnum _concUnit;
        private List<int> _proteinA205Wavelengths;
        private ObservableCollection<double?> _proteinA205Absorbances;

        #region Constructor

        public ProteinA205SpectralData() : base()
        {
            // Every collection starts empty so the view can bind to it and callers can add entries
            // without null checks.
            QuantResultValues = new ObservableCollection<object>();
            QuantResultList = new Dictionary<string, object>();
            // The wavelength and absorbance lists are meant to be read as pairs by index. Nothing
            // here enforces equal length, so keep them in step when filling them.
            ProteinA205Wavelengths = new List<int>();
            ProteinA205Absorbances = new ObservableCollection<double?>();
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// The quant result values used for display
        /// </summary>
        public ObservableCollection<object> QuantResultValues
        {
            get { return _quantResultValues; }
            set { SetProperty(ref _quantResultValues, value); }
        }

        /// <summary>
        /// The list of key/value pair that represents the quan results
        /// </summary>
        public Dictionary<string, object> QuantResultList { get; set; }

        /// <summary>
        /// The absorbance reading at 205 wavelength
        /// </summary>
        public double AvgA205 { get; set; }

        /// <summary>
        /// The protein type
        /// </summary>
        public string ProteinType { get; set; }

        /// <summary>
        /// The extinction coefficient
        /// </summary>
        public double ExtCoeff { get; set; }

        /// <summary>
        /// The conc unit of the result
        /// </summary>
        public ProteinUnitsEnum ConcUnit
        {
            get { return _concUnit; }
            set { SetProperty(ref _concUnit, value); }
        }

        /// <summary>
        /// The peak list for this run
        /// </summary>
        public List<int> ProteinA205Wavelengths
        {
            get { return _proteinA205Wavelengths; }
            set { SetProperty(ref _proteinA205Wavelengths, value); }
        }

        /// <summary>
        /// The absorbances list for this run
        /// </summary>
        public ObservableCollection<double?> ProteinA205Absorbances
        {
            get { return _proteinA205Absorbances; }
            set { SetProperty(ref _proteinA205Absorbances, value); }
        }

        #endregion

    }
}
