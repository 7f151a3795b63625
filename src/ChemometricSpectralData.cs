/*
 * Holds chemometric quantification results keyed by component name and turns them into an ordered
 * value list. AddResult fills the dictionary, then PopulateQuantResultValues walks the method's
 * component list to build QuantResultValues in that list's order.
 */
using DataStorage.SharedObjects;
using System;
using System.Collections.Generic;

namespace Pegasus.Client.Core.ViewObjects
{
    public class ChemometricSpectralData : SpectralDataInfo
    {
        public ChemometricSpectralData()
        {
            QuantResultValues = new List<object>();
            QuantResultList = new Dictionary<string,object>();
        }
        public ChemometricMethodParametersInfo MethodParametersInfo { get; set; }
        public List<object> QuantResultValues { get; set; }
        public Dictionary<string, object> QuantResultList { get; set; }
       

        /// <summary>
        /// Adding a name that is already present replaces its earlier result.
        /// </summary>
        public void AddResult(string resultName, object result)
        {
            QuantResultList[resultName] = result;
        }

        /// <summary>
        /// MethodParametersInfo must be set before this is called. Values are appended without
        /// clearing, so a second call adds a second full set.
        /// </summary>
        public void PopulateQuantResultValues()
        {
            foreach (var component in MethodParametersInfo.QuantComponentList)
            {
                // A component with no stored result still gets a slot holding 0, so positions line
                // up with the component list.
                if (this.QuantResultList.ContainsKey(component.ComponentName))
                {
                    // Example: a boxed 3.14159 with DecimalPoints 2 adds 3.14; a boxed int 5 fails
                    // the unboxing to double and is added unchanged by the catch.
                    try
                    {
                        this.QuantResultValues.Add(System.Math.Round((double)this.QuantResultList[component.ComponentName], component.DecimalPoints));
                    }
                    catch
                    {
                        this.QuantResultValues.Add(this.QuantResultList[component.ComponentName]);
                    }
                }
                else this.QuantResultValues.Add(0d);
            }
        }
    }
}
