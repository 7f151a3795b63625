using DataVectorInterfaces;
using System;
using System.Collections.Generic;

namespace Pegasus.Client.Core.ViewObjects
{
    /// <summary>
    /// Class that encalupstes performance spectral data
    /// </summary>
    public class PerformanceSpectralData : SpectralDataInfo
    {
        #region Constructor
        /// <summary>
        /// Starts with an empty spectrum list so the analysis can append vectors directly.
        /// </summary>
        public PerformanceSpectralData() : base()
        {
            // The setter can still replace this list with null, so consumers should not assume it
            // is non-null.
            SpectrumVectors = new List<IDataVector>();
        }
        #endregion

        #region Properties

        /// <summary>
        /// The list of spectra used in the performance analysis
        /// </summary>
        public IList<IDataVector> SpectrumVectors { get; set; }

        /// <summary>
        /// Original Measurement Id
        /// </summary>
        public Guid ReplicateId { get; set; }
        #endregion


    }
}
