using Pegasus.Common.Constants;
using Prism.Mvvm;
using System;

namespace Pegasus.Client.Core.ViewObjects
{
    /// <summary>
    /// Micro array type
    /// </summary>
    public class MicroArrayType : BindableBase
    {
        #region Constructor

        /// <summary>
        /// New types get a fresh Id and custom defaults: molar mode, epsilon 0.01, 1.0 kDa and
        /// extinction coefficient 10.0.
        /// </summary>
        public MicroArrayType()
        {
            // Every instance gets its own Id, so two new types with the same name still compare as
            // distinct by Id.
            Id = Guid.NewGuid();
            IsMolar = true;
            Epsilon1000 = 0.01;
            MWkda = 1.0;
            ExtCoeff = 10.0;
            // Starts as Custom. A caller must set Type for any built-in entry.
            Type = MicroArrayTypeEnum.Custom;
        }

        #endregion

        #region Properties
        /// <summary>
        /// The id of the micro array type
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// The name of the micro array type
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
        /// The description of the micro array type
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// The kind of the micro array type
        /// </summary>
        public MicroArrayTypeEnum Type { get; set; }
        #endregion
    }
}
