using Pegasus.Common.Constants;

namespace Pegasus.Client.Core.ViewObjects
{
    /// <summary>
    /// Class that encapsulates the protein unit
    /// </summary>
    public class ProteinUnit
    {
        /// <summary>
        /// The displayed name of the unit
        /// </summary>
        public string UnitName { get; set; }

        /// <summary>
        /// The value of the unit
        /// </summary>
        public ProteinUnitsEnum UnitId { get; set; }
    }
}
