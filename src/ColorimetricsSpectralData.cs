/*
 * Extends SpectralDataInfo with colorimetric sample data: standard, blank and replicate markers, a
 * protein-wavelength absorbance, a calibration equation, a concentration unit and paired
 * wavelength and absorbance series. Only ConcUnit, Wavelengths and Absorbances go through
 * SetProperty; the rest are plain auto-properties.
 */
using DataStorage.SharedObjects;
using Pegasus.Common.Constants;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Pegasus.Client.Core.ViewObjects
{
    public class ColorimetricsSpectralData : SpectralDataInfo
    {
        public bool IsStandard { get; set; }
        public bool IsBlank { get; set; }
        public int StandardIndex { get; set; }
        public int ReplicateIndex { get; set; }
        public double ProteinWavelengthAbsorbance { get; set; }
        public int LastCalibrationIndex { get; set; }
        public StandardDataInfo StandardDataInfo { get; set; }
        public string Equation { get; set; }

        public ProteinUnitsEnum ConcUnit
        {
            get { return this._concUnit; }
            set { this.SetProperty(ref this._concUnit, value); }
        }
        public Dictionary<string, object> QuantResultList { get; set; }
        public List<int> Wavelengths 
        {
            get { return this._wavelengths; }
            set { this.SetProperty(ref this._wavelengths, value); }
        }
        public ObservableCollection<double?> Absorbances
        {
            // Absorbances is created on first read, so the getter never returns null; after a null
            // assignment, the next read supplies a new empty collection without a change
            // notification.
            get { 
                if (this._absorbances == null) { this._absorbances = new ObservableCollection<double?>(); }
                return this._absorbances; 
            }
            set { this.SetProperty(ref this._absorbances, value); }
        }

        
        /// <summary>
        /// LastCalibrationIndex starts at -1 rather than 0, and the base class's
        /// UseBaselineCorrection is switched on. Wavelengths stays null until it is assigned.
        /// </summary>
        public ColorimetricsSpectralData()
        {
            StandardDataInfo = new StandardDataInfo(); 
            QuantResultList = new Dictionary<string, object>();
            LastCalibrationIndex = -1;
            UseBaselineCorrection = true;
        }
        private ProteinUnitsEnum _concUnit;
        private List<int> _wavelengths;
        ObservableCollection<double?> _absorbances;
    }

    

}
