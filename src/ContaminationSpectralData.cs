/*
 * Extends SpectralDataInfo with contamination results: a name-keyed result dictionary, an
 * observable list of displayed values, preformatted average strings and an icon brush. Only
 * QuantResultValues goes through SetProperty when replaced; the other properties are plain.
 */
using Prism.Mvvm;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Pegasus.Client.Core.ViewObjects
{
    public class ContaminationSpectralData : SpectralDataInfo
    {
        public ContaminationSpectralData()
        {
            // Both collections start empty, so callers can add to them without checking for null.
            QuantResultValues = new ObservableCollection<object>();
            QuantResultList = new Dictionary<string,object>();
        }
        public ObservableCollection<object> QuantResultValues
        {
            get { return _quantResultValues; }
            set { SetProperty(ref _quantResultValues, value); }
        }

        public Dictionary<string,object> QuantResultList { get; set; }
        public string StrAvgConc { get; set; }
        public string StrAgvA260230 { get; set; }
        public string StrAgvA260280 { get; set; }
        public string StrAgvA260 { get; set; }
        public string StrAgvA280 { get; set; }
        public string PurityConfidenceLevel { get; set; }
        public string ConcmM { get; set; }
        public System.Windows.Media.SolidColorBrush IconColor { get; set; }


        private ObservableCollection<object> _quantResultValues;

    }
}
