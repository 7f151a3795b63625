/*
 * Extends SpectralDataInfo with custom-method data: standard and blank markers, a standard index,
 * method parameters, and results held both as a name-keyed dictionary and as a value list.
 */
using DataStorage.SharedObjects;
using System.Collections.Generic;

namespace Pegasus.Client.Core.ViewObjects
{
    public class CustomSpectralData: SpectralDataInfo
    {
        public CustomSpectralData()
        {
            QuantResultValues = new List<object>();
            QuantResultList = new Dictionary<string, object>();
            // LastCalibrationIndex starts at -1, not 0.
            LastCalibrationIndex = -1;
        }
        public bool IsStandard { get; set; }
        public bool IsBlank { get; set; }
        public int StandardIndex { get; set; }
        public int LastCalibrationIndex { get; set; }
        public CustomMethodParametersInfo MethodParametersInfo { get; set; }
        public List<object> QuantResultValues { get; set; }
        public Dictionary<string,object> QuantResultList { get; set; }
    }
}
