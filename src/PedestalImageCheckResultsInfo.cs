using System.Windows.Media.Imaging;

namespace Pegasus.Client.Core.ViewObjects
{
    /// <summary>
    /// Holds one pedestal camera image with the metrics measured from it and the pass limits for
    /// each check. The limit strings are stored separately from the numeric limits, so changing one
    /// pair does not update the other.
    /// </summary>
    public class PedestalImageCheckResultsInfo
    {
        #region Properties

        /// <summary>
        /// Indicates any broken column of pixels within the image or 0 if no broken column(s) found
        /// </summary>
        public string BrokenColumn { get; set; }

        /// <summary>
        /// The number of pixels that the pedestal center is offset from the image center (-=Left, +=Right) or 0 if not offset
        /// </summary>
        public int OffCenterOffsetPix { get; set; }

        /// <summary>
        /// The Clear Column diameter in pixels
        /// </summary>
        public int ClearColumnDiamPix { get; set; }

        /// <summary>
        /// The coefficient of symmetry (range 0-1, 1=perfectly symmetric, 0=highly asymmetric)
        /// </summary>
        public float SymmetryCoefficient { get; set; }

        /// <summary>
        /// The factor based upon light scatter around pedestal (0=no scatter, >0.0113=too much for pedestal measurements)
        /// </summary>
        public float LightScatterFactor { get; set; }

        /// <summary>
        /// The factor based upon detected bubble interference (0=no bubble detected, >0.03 means too many bubbles for pedestal measurement)
        /// </summary>
        public float BubblenessFactor { get; set; }

        /// <summary>
        /// Area in pixels of reference blob(s) found in camera view
        /// </summary>
        public int DetectedBlobAreaPix { get; set; }

        /// <summary>
        /// The intensity of pixel in the ROI where a value of 170 is ideal and no pixel less than 130 or higher than 214
        /// </summary>
        public int AverageRoiIntensity { get; set; }

        /// <summary>
        /// The sharpness value [0, 1.0] indicated, 0=blur and 1.0=sharp
        /// </summary>
        public float Sharpness { get; set; }

        /// <summary>
        /// A text value indicating the completion code from DCOSAnalysis
        /// </summary>
        public string CompletionCode { get; set; }

        /// <summary>
        /// The detected pathlength
        /// </summary>
        public int DetectedPathlength { get; set; }

        /// <summary>
        /// The standard deviation of the light scatter background
        /// </summary>
        public float LightScatterBackgroundStdDev { get; set; }

        /// <summary>
        /// Not used
        /// </summary>
        public int MaxFiltRingRad { get; set; }

        /// <summary>
        /// Not used  
        /// </summary>
        public int MinFiltRingRad { get; set; }

        /// <summary>
        /// Not used
        /// </summary>
        public int GrayscaleBackgroundAverage { get; set; }

        /// <summary>
        /// Not used
        /// </summary>
        public float GrayscaleBackgroundStdDev { get; set; }

        /// <summary>
        /// Not used
        /// </summary>
        public int NumberOfDetectedHorizontalEdges { get; set; }

        /// <summary>
        /// The image data that will be set to the UI
        /// </summary>
        public BitmapSource ImageSource { get; set; }

        /// <summary>
        /// The minimum limit allowed for the sharpness reading
        /// </summary>
        public float SharpnessMin { get; set; }

        /// <summary>
        /// The maximum limit allowed for the sharpness reading
        /// </summary>
        public float SharpnessMax { get; set; }

        /// <summary>
        /// The minimum limit allowed for the quality reading
        /// </summary>
        public float BackgroundQualityMin { get; set; }

        /// <summary>
        /// The maximum limit allowed for the quality reading
        /// </summary>
        public float BackgroundQualityMax { get; set; }

        /// <summary>
        /// The minimum limit allowed for the exposure reading
        /// </summary>
        public int BackgroundExposureMin { get; set; }

        /// <summary>
        /// The maximum limit allowed for the exposure reading
        /// </summary>
        public int BackgroundExposureMax { get; set; }

        /// <summary>
        /// The minimum limit allowed for the edge reading
        /// </summary>
        public int EdgeMin { get; set; }

        /// <summary>
        /// The maximum limit allowed for the edge reading
        /// </summary>
        public int EdgeMax { get; set; }

        /// <summary>
        /// The string representation of the sharpness limits
        /// </summary>
        public string SharpnessLimits { get; set; }

        /// <summary>
        /// The string representation of the quality limits
        /// </summary>
        public string QualityLimits { get; set; }

        /// <summary>
        /// The string representation of the exposure limits
        /// </summary>
        public string ExposureLimits { get; set; }

        /// <summary>
        /// The string representation of the edge limits
        /// </summary>
        public string EdgeLimits { get; set; }

        #endregion
    }
}
