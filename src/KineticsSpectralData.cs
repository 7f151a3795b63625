/*
 * Extends SpectralDataInfo with kinetics data: a blank marker, method parameters, and results held
 * both as a name-keyed dictionary and as a value list.
 */
using DataStorage.SharedObjects;
using DataStorage.SharedObjects_S;
using System.Collections.Generic;

namespace Pegasus.Client.Core.ViewObjects
{
    public class KineticsSpectralData : SpectralDataInfo
    {
        /// <summary>
        /// Both result collections start empty; MethodParametersInfo stays null until assigned.
        /// </summary>
        public KineticsSpectralData()
        {
            QuantResultValues = new List<object>();
            QuantResultList = new Dictionary<string, object>();
        }
        public bool IsBlank { get; set;}
        public KineticsMethodParametersInfo MethodParametersInfo { get; set; }
        public List<object> QuantResultValues { get; set; }
        public Dictionary<string, object> QuantResultList { get; set; }

    }
}
