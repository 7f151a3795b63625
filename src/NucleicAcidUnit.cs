namespace Pegasus.Client.Core.ViewObjects
{
    using Pegasus.Common.Constants;

    /// <summary>
    /// Pairs a display name with its unit value.
    /// </summary>
    public class NucleicAcidUnit
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets UnitName.
        /// </summary>
        public string UnitName { get; set; }

        /// <summary>
        /// Gets or sets UnitId.
        /// </summary>
        public NucleicAcidUnitsEnum UnitId { get; set; }

        #endregion Public Properties
    }
}
