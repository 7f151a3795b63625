using System.Collections.Generic;
using Xunit;

namespace Pegasus.Client.Core.ViewObjects.Tests
{
    public class ImageCheckResultsTests
    {
        [Fact]
        public void GoodReadingsPassAndBadOnesAreListed()
        {
            var good = new ImageCheckResults(new Dictionary<string, string>
            {
                { "DiagImageCapture.ImageCapture.CompletionCode", "BrokenColumn" },
                { "DiagImageCapture.ImageCapture.Sharpness", "3.1" },
                { "DiagImageCapture.ImageCapture.NumberOfDetectedHorizontalEdges", "4" },
                { "DiagImageCapture.ImageCapture.GrayscaleBackgroundStdDev", "5.5" },
                { "DiagImageCapture.ImageCapture.GrayscaleBackgroundAverage", "150" },
            });

            Assert.True(good.CompletionCodePass);
            Assert.True(good.SharpnessPass && good.EdgesDetectedPass && good.BackgroundQualityPass && good.BackgroundExposurePass);
            Assert.Empty(good.CheckResultsEnumList);

            var bad = new ImageCheckResults(new Dictionary<string, string>
            {
                { "DiagImageCapture.ImageCapture.CompletionCode", "BrokenColumn" },
                { "DiagImageCapture.ImageCapture.Sharpness", "1.0" },
                { "DiagImageCapture.ImageCapture.NumberOfDetectedHorizontalEdges", "3" },
                { "DiagImageCapture.ImageCapture.GrayscaleBackgroundStdDev", "12" },
                { "DiagImageCapture.ImageCapture.GrayscaleBackgroundAverage", "40" },
            });

            Assert.False(bad.CompletionCodePass);
            Assert.Equal(new[] { ImageCheckResultEnum.SharpnessFailed, ImageCheckResultEnum.NumberOfEdgesFailed, ImageCheckResultEnum.BackgroundQualityFailed, ImageCheckResultEnum.BackgroundUnderExposed }, bad.CheckResultsEnumList);
        }
    }
}
