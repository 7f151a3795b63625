using Prism.Mvvm;
using System.Collections.Generic;
using System.Linq;

namespace Pegasus.Client.Core.ViewObjects
{
    /// <summary>
    /// Class that encapsulates the colorimetrics standard data
    /// </summary>
    public class StandardDataInfo : BindableBase
    {

        /// <summary>
        /// Backing fields for the properties that raise change notification. ReplicateNumber and
        /// CurveType are plain auto-properties and raise none.
        /// </summary>
        int _standardId;
        double _concentration;
        bool _isReference;
        List<double> _replicateAbsorbances;
        double _averageAbsorbance;

        #region Public Properties

        /// <summary>
        /// The id of the standard for one measurement
        /// </summary>
        public int StandardId
        {
            get { return _standardId; }
            set { SetProperty(ref _standardId, value); }
        }

        /// <summary>
        /// The concentration of the result
        /// </summary>
        public double Concentration
        {
            get { return _concentration; }
            set { SetProperty(ref _concentration, value); }
        }

        /// <summary>
        /// Is this result is a reference
        /// </summary>
        public bool IsReference
        {
            get { return _isReference; }
            set { SetProperty(ref _isReference, value); }
        }

        /// <summary>
        /// The replicate number of the result
        /// </summary>
        public int ReplicateNumber { get; set; }

        /// <summary>
        /// The type of the curve
        /// </summary>
        public string CurveType { get; set; }

        /// <summary>
        /// The replicate absorbances that contribute to the average absorbance
        /// </summary>
        public List<double> ReplicateAbsorbances
        {
            // Created lazily on first read, so this getter never returns null even after null is
            // assigned through the setter.
            get { return _replicateAbsorbances = _replicateAbsorbances ?? new List<double>(); }
            set { SetProperty(ref _replicateAbsorbances, value); }
        }

        /// <summary>
        /// The average absorbance over the replicate absorbances
        /// </summary>
        public double AverageAbsorbance { get { return _averageAbsorbance; } }

        #endregion

        #region Functions

        /// <summary>
        /// Calculate the average of the absorbances based upon replicate absorbances
        /// </summary>
        public void CalculateAverageAbsorbance()
        {
            // With no replicates the previous average is kept, which is 0 on a new instance. For
            // replicates 0.2, 0.4 and 0.6 the average is 1.2 / 3 = 0.4.
            if (ReplicateAbsorbances.Count > 0)
            {
                _averageAbsorbance = ReplicateAbsorbances.Sum() / ReplicateAbsorbances.Count();
            }
        }

        #endregion
    }
}
