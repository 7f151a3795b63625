using Pegasus.Common.Constants;
using Prism.Mvvm;
using System;

namespace Pegasus.Client.Core.ViewObjects
{
    /// <summary>
    /// Protein type
    /// </summary>
    public class ProteinType : BindableBase
    {

        /// <summary>
        /// Same defaults as MicroArrayType: fresh Id, molar mode, epsilon 0.01, 1.0 kDa, extinction
        /// coefficient 10.0 and a Custom type.
        /// </summary>
        public ProteinType()
        {
            Id = Guid.NewGuid();
            IsMolar = true;
            Epsilon1000 = 0.01;
            MWkda = 1.0;
            ExtCoeff = 10.0;
            Type = ProteinTypeEnum.Custom;
        }

        #region Properties
        /// <summary>
        /// The id of the protein type
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// The name of the protein type
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Whether this type uses molar
        /// </summary>
        public bool IsMolar { get; set; }

        /// <summary>
        /// The epsilon of the molar 
        /// </summary>
        public double? Epsilon1000 { get; set; }

        /// <summary>
        /// The mw kda
        /// </summary>
        public double? MWkda { get; set; }

        /// <summary>
        /// The extinction coefficient
        /// </summary>
        public double? ExtCoeff { get; set; }

        /// <summary>
        /// The description of the protein type
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// The kind of the protein type
        /// </summary>
        public ProteinTypeEnum Type { get; set; }
        #endregion
    }
}
