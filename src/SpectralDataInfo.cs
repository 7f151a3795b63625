using Pegasus.Common.Constants;
using DataVectorInterfaces;
using System;
using System.Collections.Generic;
using Prism.Mvvm;
using Pegasus.Common.Utilities;

namespace Pegasus.Client.Core.ViewObjects
{
    /// <summary>
    /// Class that encapsulates a spectral data and a summary results that can be added to the display grid
    /// </summary>
    public class SpectralDataInfo : BindableBase
    {
        #region Constructor

        /// <summary>
        /// Base for every result row. MeasurementTime is local creation time and may be overwritten
        /// with the real time. The new Id keeps rows distinct. Rows default to samples with a valid
        /// vector.
        /// </summary>
        public SpectralDataInfo() : base()
        {
            MeasurementTime = DateTime.Now;
            // WibResultList has a private setter, so this instance is the only list; callers add
            // to it rather than replace it.
            WibResultList = new List<WibAnalysisResult>();
            Id = Guid.NewGuid();
            IsSample = true;
            VectorIsValid = true;
        }
        #endregion

        /// <summary>
        /// Whether this result is valid
        /// </summary>
        public bool VectorIsValid { get; set; }

        #region Public Properties

        /// <summary>
        /// The measurement time
        /// </summary>
        public DateTime MeasurementTime { get; set; }

        /// <summary>
        /// The user name
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// The sample name
        /// </summary>
        public string SampleName { get; set; }


        /// <summary>
        /// The identity of location of measurement via pedestal or cuvette
        /// </summary>
        public string Location
        {
            // Derived on every read from UseCuvette, and changing UseCuvette raises no
            // notification for Location. The strings are fixed English literals, not localized.
            get
            {
                return UseCuvette ? "Cuvette" : "Pedestal";
            }
        }

        /// <summary>
        /// Whether the measurement is a sample or reference
        /// </summary>
        public bool IsSample { get; set; }

        /// <summary>
        /// The measurement id
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// The time this was sampled
        /// </summary>
        public string SampleTime { get; set; }

        /// <summary>
        /// The measurement spectrum
        /// </summary>
        public IDataVector DataVector { get; set; }

        /// <summary>
        /// Whether we are using baseline correction
        /// </summary>
        public bool UseBaselineCorrection { get; set; }

        /// <summary>
        /// The baseline wavelength applied
        /// </summary>
        public double BaselineWavelength { get; set; }

        /// <summary>
        /// The baseline absorbance applied
        /// </summary>
        public double BaselineAbsorbance { get; set; }

        /// <summary>
        /// The detected pedestal pathlength for the measurement
        /// </summary>
        public int PedestalPathLength { get; set; }

        /// <summary>
        /// The string representation of the pedestal pathlength for the measurement since BatchExcel API
        /// does not support string properties, this will help with that situation
        /// </summary>
        public string PedestalPathLengthString { get; set; }

        /// <summary>
        /// The application type to based forensic results on
        /// </summary>
        public string ApplicationType { get; set; }

        /// <summary>
        /// The application subtype to base forensic results on
        /// </summary>
        public string ApplicationSubType { get; set; }

        /// <summary>
        /// Whether to auto adjust pedestal pathlength for forensic calculations
        /// </summary>
        public bool AutoPathlength { get; set; }

        /// <summary>
        /// The user modified settings for the baseline correction
        /// </summary>
        public string BaselineCorrectionString { get; set; }

        /// <summary>
        /// Whether to use a cuvette for this measurement
        /// </summary>
        public bool UseCuvette { get; set; }

        /// <summary>
        /// The cuvette pathlength in mm
        /// </summary>
        public double CuvettePathlength { get; set; }

        /// <summary>
        /// The stir speed for the measurement, if using a cuvette
        /// </summary>
        public int StirSpeed { get; set; }

        /// <summary>
        /// The temperature of the cuvette heater before measurement, if using a cuvette
        /// </summary>
        public double HeaterTemp { get; set; }

        /// <summary>
        /// The target temperature of the measurement, if using the cuvette
        /// </summary>
        public double HeaterTarget { get; set; }

        /// <summary>
        /// Whether the heater has been turns on, if using the cuvette
        /// </summary>
        public bool HeaterOn { get; set; }

        /// <summary>
        /// The analysis status
        /// </summary>
        public string WibAnalysisStatus { get; set; }

        /// <summary>
        /// The list of Analysis results
        /// </summary>
        public List<WibAnalysisResult> WibResultList { get; private set; }

        /// <summary>
        /// Use this analytical for DNA/RNA calculations
        /// </summary>
        public bool UseAnalyticalWavelength { get; set; }

        /// <summary>
        /// The wavelength to use in DNA-RNA calculations
        /// </summary>
        public double AnalyticalWavelength { get; set; }

        /// <summary>
        /// The 260/230 to use in DNA-RNA calculations
        /// </summary>
        public double AvgA260230 { get; set; }

        /// <summary>
        /// The absorbance at 260/280 to use in DNA-RNA calculations
        /// </summary>
        public double AvgA260280 { get; set; }

        /// <summary>
        /// The absorbance at 280 for protein calculations
        /// </summary>
        public double AvgA280 { get; set; }

        /// <summary>
        /// The absorbance at 260 for protein calculations
        /// </summary>
        public double AvgA260 { get; set; }

        /// <summary>
        /// The average concentration to use in calculations
        /// </summary>
        public double AvgConc { get; set; }

        /// <summary>
        /// The array of column names to dynamically add to grid at the end of the column processing
        /// </summary>
        public List<string> DynamicColumns { get; set; }

        #endregion

    }
}
