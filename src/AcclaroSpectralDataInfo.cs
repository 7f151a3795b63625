/*
 * Extends SpectralDataInfo with one measurement's alert metadata, deconvolution results, a
 * contaminant string and paired wavelength and absorbance series. Assigning the alert metadata
 * list derives the ShowDecon and HasAlert flags from the metadata types it holds. Those flags and
 * the other settable values go through the base class's SetProperty.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Pegasus.Common.Contracts.AnalysisEngine;
using Pegasus.Common.Constants;


namespace Pegasus.Client.Core.ViewObjects
{
    public class AcclaroSpectralDataInfo : SpectralDataInfo
    {
        #region Constructor(s)
        /// <summary>
        /// Every collection starts non-null. Assigning the empty alert list here runs its setter,
        /// which leaves both flags false because Exists finds nothing in an empty list.
        /// </summary>
        public AcclaroSpectralDataInfo()
        {
            AlertMetaDataList = new List<AnalysisAlertMetaData>();
            DeconvolutionData = new DeconDataInfo();

            Wavelengths = new List<int>();
            Absorbances = new ObservableCollection<double?>();
        }
        #endregion

        #region Public Properties
        public bool ShowDecon
        {
            get { return _showDecon; }
            set { SetProperty(ref _showDecon, value); }
        }

        public bool HasAlert
        {
            get { return _hasAlert; }
            set { SetProperty(ref _hasAlert, value); }
        }

        /// <summary>
        /// The setter stores the list without a change notification for the list itself; only the
        /// two derived flags are set through SetProperty.
        /// </summary>
        public List<AnalysisAlertMetaData> AlertMetaDataList { 
            get => _alertMetaDataList; 
            set 
            {
                _alertMetaDataList = value;
                
                // A null list is stored but leaves ShowDecon and HasAlert at whatever they held
                // before, rather than clearing them.
                if (value == null) return;
                // Example: a list holding one Alert entry and no DecompressionResults entry sets
                // ShowDecon false and HasAlert true.
                ShowDecon = value.Exists(x=>x.MetaDataType == AnalysisMetaDataType.DecompressionResults);
                HasAlert = value.Exists(i=>i.MetaDataType == AnalysisMetaDataType.Alert);
                
            }  
        }
        public DeconDataInfo DeconvolutionData
        {
            get { return _deconvolutionData; }

            set { SetProperty(ref _deconvolutionData, value); }
        }
        
        public string Contaminants
        {
            get => _contaminants;
            set
            {
                SetProperty(ref _contaminants, value);    
            }
        }
        public List<int> Wavelengths
        {
            get => _wavelengths;
            set
            {
                SetProperty(ref _wavelengths, value);
            }
        }

        public ObservableCollection<double?> Absorbances
        {
            get => _absorbances;
            set
            {
                SetProperty(ref _absorbances, value);
            }
        }
        #endregion

        #region Private Variables
        private bool _showDecon;
        private bool _hasAlert;
        private List<AnalysisAlertMetaData> _alertMetaDataList;
        private DeconDataInfo _deconvolutionData;
        private string _contaminants;
        private List<int> _wavelengths;
        private ObservableCollection<double?> _absorbances;
        #endregion
    }
}
