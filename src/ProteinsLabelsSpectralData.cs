using Pegasus.Common.Constants;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Pegasus.Common.Contracts.AnalysisEngine;

namespace Pegasus.Client.Core.ViewObjects
{
    /// <summary>
    /// Class that encapsulates a protein measurement for proteins and labels
    /// </summary>
    public class ProteinsLabelsSpectralData : SpectralDataInfo
    {

        /// <summary>
        /// Backing fields for the notifying properties. The dye and coefficient properties are
        /// plain auto-properties.
        /// </summary>
        private ProteinUnitsEnum _concUnit;

        private bool _hasAlert;
        private List<AnalysisAlertMetaData> _alertMetaDataList;

        private List<int> _wavelengths;
        private ObservableCollection<double?> _absorbances;

        #region Constructor

        public ProteinsLabelsSpectralData() : base()
        {
            QuantResultList = new Dictionary<string, object>();
            // Assigning through the property runs its setter, so HasAlert is computed, as false,
            // for the empty list.
            AlertMetaDataList = new List<AnalysisAlertMetaData>();
            Wavelengths = new List<int>();
            Absorbances = new ObservableCollection<double?>();
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// The list of key/value pair that represents the quan results
        /// </summary>
        public Dictionary<string, object> QuantResultList { get; set; }

        /// <summary>
        /// The protein sub type
        /// </summary>
        public string ProteinSubType { get; set; }

        /// <summary>
        /// The extinction coefficient
        /// </summary>
        public double ExtCoeff { get; set; }

        /// <summary>
        /// The molecular weight
        /// </summary>
        public double MolWeight { get; set; }

        /// <summary>
        /// The extinction coefficient at 1 mg/ml
        /// </summary>
        public double ExtCoeff1000 { get; set; }

        /// <summary>
        /// The conc unit of the result
        /// </summary>
        public ProteinUnitsEnum ConcUnit
        {
            get { return _concUnit; }
            set { SetProperty(ref _concUnit, value); }
        }

        /// <summary>
        /// The properties for labels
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
        /// The final calculated absorbance
        /// </summary>
        public double AnalysisAbsorbance { get; set; }

        /// <summary>
        /// The modified string representation of the correction/measurement wavelength
        /// </summary>
        public string AnalysisCorrectionString { get; set; }

        /// <summary>
        /// Whether this measurement is using sloping correction
        /// </summary>
        public bool IsSlopingDyeCorrection { get; set; }

        /// <summary>
        /// Whether this result has alert
        /// </summary>
        public bool HasAlert
        {
            get { return _hasAlert; }
            set { SetProperty(ref _hasAlert, value); }
        }

        /// <summary>
        /// Assign a new list rather than mutating this one. HasAlert is recomputed only on
        /// assignment, and this setter raises no change notification for the list itself.
        /// </summary>
        public List<AnalysisAlertMetaData> AlertMetaDataList
        {
            get { return _alertMetaDataList; }
            set
            {
                _alertMetaDataList = value;

                // Assigning null keeps the previous HasAlert value instead of clearing it.
                if (value == null)
                {
                    return;
                }

                // Only AnalysisAlert entries count. Other metadata types, such as deconvolution
                // results, do not set HasAlert.
                HasAlert = value.Exists(i => i.MetaDataType == AnalysisMetaDataType.AnalysisAlert);
            }
        }

        /// <summary>
        /// The list of wavelengths for the result
        /// </summary>
        public List<int> Wavelengths
        {
            // Read in step with Absorbances by index. Nothing here enforces equal length.
            get { return _wavelengths; }
            set { SetProperty(ref _wavelengths, value); }
        }

        /// <summary>
        /// The list of absorbances for the result
        /// </summary>
        public ObservableCollection<double?> Absorbances
        {
            get { return _absorbances; }
            set { SetProperty(ref _absorbances, value); }
        }
        #endregion
    }
}
