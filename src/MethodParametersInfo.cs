using System.Collections.Generic;

namespace DataStorage.SharedObjects
{
    /// <summary>
    /// Parameters of a chemometric method: the components that it quantifies.
    /// </summary>
    public class ChemometricMethodParametersInfo
    {
        public ChemometricMethodParametersInfo()
        {
            QuantComponentList = new List<QuantComponent>();
        }

        /// <summary>
        /// The components in method order.
        /// </summary>
        public List<QuantComponent> QuantComponentList { get; set; }
    }

    /// <summary>
    /// One quantified component and the decimals that its result is rounded to.
    /// </summary>
    public class QuantComponent
    {
        public string ComponentName { get; set; }

        public int DecimalPoints { get; set; }
    }

    /// <summary>
    /// Parameters of a custom method.
    /// </summary>
    public class CustomMethodParametersInfo
    {
    }

    /// <summary>
    /// Parameters of a kinetics method.
    /// </summary>
    public class KineticsMethodParametersInfo
    {
    }
}

namespace DataStorage.SharedObjects_S
{
    /// <summary>
    /// One stored kinetics stage: a delay, then a number of intervals of a given time.
    /// </summary>
    public class KineticsStage
    {
        public float Delay { get; set; }

        public float IntervalTime { get; set; }

        public int NumberOfIntervals { get; set; }

        public float Duration { get; set; }
    }
}
