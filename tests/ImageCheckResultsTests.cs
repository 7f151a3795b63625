/*
 * Checks how ImageCheckResults judges image readings. Each reading is compared with a range, and
 * failures are collected in CheckResultsEnumList in the order sharpness, edges, background
 * quality, exposure. CompletionCodePass holds only when the code is BrokenColumn and no check
 * failed. Readings arrive either as prefixed keys or as one nested DiagnosticsImageData text, and
 * limit keys replace the default ranges.
 */
using System.Collections.Generic;
using Xunit;

namespace Pegasus.Client.Core.ViewObjects.Tests
{
    public class ImageCheckResultsTests
    {
        private const string Prefix = "DiagImageCapture.ImageCapture.";

        /// <summary>
        /// These readings pass every check under the default limits. Other tests change a single
        /// key to provoke a single failure.
        /// </summary>
        private static Dictionary<string, string> GoodReadings()
        {
            return new Dictionary<string, string>
            {
                { Prefix + "CompletionCode", "BrokenColumn" },
                { Prefix + "Sharpness", "3.1" },
                { Prefix + "NumberOfDetectedHorizontalEdges", "4" },
                { Prefix + "GrayscaleBackgroundStdDev", "5.5" },
                { Prefix + "GrayscaleBackgroundAverage", "150" },
            };
        }

        [Fact]
        public void GoodReadingsPassAndBadOnesAreListed()
        {
            var good = new ImageCheckResults(GoodReadings());

            Assert.True(good.CompletionCodePass);
            Assert.True(good.BrokenColumnDetected);
            Assert.True(good.SharpnessPass && good.EdgesDetectedPass && good.BackgroundQualityPass && good.BackgroundExposurePass);
            Assert.Equal(3.1f, good.Sharpness);
            Assert.Empty(good.CheckResultsEnumList);

            // Every reading fails here: sharpness 1.0, three edges, background deviation 12, and
            // average 40, which counts as under-exposed.
            var bad = new ImageCheckResults(new Dictionary<string, string>
            {
                { Prefix + "CompletionCode", "BrokenColumn" },
                { Prefix + "Sharpness", "1.0" },
                { Prefix + "NumberOfDetectedHorizontalEdges", "3" },
                { Prefix + "GrayscaleBackgroundStdDev", "12" },
                { Prefix + "GrayscaleBackgroundAverage", "40" },
            });

            Assert.False(bad.CompletionCodePass);
            Assert.False(bad.SharpnessPass || bad.EdgesDetectedPass || bad.BackgroundQualityPass || bad.BackgroundExposurePass);
            Assert.Equal(new[] { ImageCheckResultEnum.SharpnessFailed, ImageCheckResultEnum.NumberOfEdgesFailed, ImageCheckResultEnum.BackgroundQualityFailed, ImageCheckResultEnum.BackgroundUnderExposed }, bad.CheckResultsEnumList);
        }

        [Fact]
        public void LimitsAreReadFromKeysBeforeTheReadings()
        {
            var readings = GoodReadings();
            // SharpnessMin 3.5 fails a sharpness of 3.1, EdgeMax 3 fails 4 edges,
            // BackgroundQualityMax 5 fails 5.5, and BackgroundExposureMax 140 makes 150
            // over-exposed.
            readings.Add(Prefix + "SharpnessMin", "3.5");
            readings.Add(Prefix + "EdgeMax", "3");
            readings.Add(Prefix + "BackgroundQualityMax", "5");
            readings.Add(Prefix + "BackgroundExposureMax", "140");

            var check = new ImageCheckResults(readings);

            // A minimum given alone keeps float.MaxValue as the upper bound.
            Assert.Equal(new[] { 3.5f, float.MaxValue }, check.SHARPNESS);
            Assert.Equal(new[] { ImageCheckResultEnum.SharpnessFailed, ImageCheckResultEnum.NumberOfEdgesFailed, ImageCheckResultEnum.BackgroundQualityFailed, ImageCheckResultEnum.BackgroundOverExposed }, check.CheckResultsEnumList);
        }

        [Fact]
        public void NestedDiagnosticsTextGivesItsLimitsAndReadings()
        {
            var check = new ImageCheckResults();
            // This first call records a failing sharpness on a check built with the parameterless
            // constructor.
            check.SetResults(new Dictionary<string, string> { { Prefix + "Sharpness", "0.1" } });

            // The nested keys have no prefix. The ROI value is quoted because its commas would
            // otherwise split the JSV fields, and with no BackgroundExposureMax the default upper
            // bound of 215 stays.
            const string nested = "{SharpnessMin:1.5,EdgeMin:2,EdgeMax:3,BackgroundExposureMin:20,StandardRoi:\"0,0,10,10\",CompletionCode:BrokenColumn,Sharpness:1.8,NumberOfDetectedHorizontalEdges:3,GrayscaleBackgroundStdDev:4.5,GrayscaleBackgroundAverage:30}";
            check.SetResults(new Dictionary<string, string> { { "DiagnosticsImageData", nested } });

            // EdgeMin and EdgeMax replace the edge range, while the exposure range takes its
            // minimum of 20 from the text.
            Assert.Equal(new[] { 2, 3 }, check.EDGES);
            Assert.Equal(new[] { 20, 215 }, check.BKGEXPOSURE);
            // The failure from the earlier, separate call is not carried into this one, and all
            // four checks pass on the nested values.
            Assert.True(check.SharpnessPass && check.EdgesDetectedPass && check.BackgroundQualityPass && check.BackgroundExposurePass);
            Assert.Equal(1.8f, check.Sharpness);
            Assert.Equal(30, check.BackgroundExposure);
            Assert.True(check.CompletionCodePass);
            Assert.Empty(check.CheckResultsEnumList);

            // A failure read before the nested text is kept.
            check.SetResults(new Dictionary<string, string> { { Prefix + "Sharpness", "0.1" }, { "DiagnosticsImageData", nested } });
            // Within a single call, a failing prefixed reading is kept even though the nested
            // sharpness passes.
            Assert.False(check.CompletionCodePass);
            Assert.Equal(new[] { ImageCheckResultEnum.SharpnessFailed }, check.CheckResultsEnumList);
        }

        /// <summary>
        /// OK, PoorBackground and Defective each map to one failed check. An unparsable sharpness
        /// fails sharpness. "Failed to extract ROI:" adds DiagFailed plus bright or dark exposure,
        /// with or without the prefix. A removed average adds no failure but still fails
        /// completion.
        /// </summary>
        [Theory]
        [InlineData(Prefix + "CompletionCode", "OK", new[] { ImageCheckResultEnum.EmptyColumnDetectionFailed })]
        [InlineData(Prefix + "CompletionCode", "PoorBackground", new[] { ImageCheckResultEnum.BackgroundQualityFailed })]
        [InlineData(Prefix + "CompletionCode", "Defective", new[] { ImageCheckResultEnum.NumberOfEdgesFailed })]
        [InlineData(Prefix + "GrayscaleBackgroundAverage", "230", new[] { ImageCheckResultEnum.BackgroundOverExposed })]
        [InlineData(Prefix + "Sharpness", "not a number", new[] { ImageCheckResultEnum.SharpnessFailed })]
        [InlineData(Prefix + "Error", "Failed to extract ROI:bright", new[] { ImageCheckResultEnum.DiagFailed, ImageCheckResultEnum.BackgroundOverExposed })]
        [InlineData("Error", "Failed to extract ROI:dark", new[] { ImageCheckResultEnum.DiagFailed, ImageCheckResultEnum.BackgroundUnderExposed })]
        [InlineData(Prefix + "GrayscaleBackgroundAverage", null, new ImageCheckResultEnum[0])]
        public void AFailedCheckFailsTheCompletion(string key, string value, ImageCheckResultEnum[] expected)
        {
            var readings = GoodReadings();
            // The key is removed first so the case can replace its value, or leave it absent when
            // the value is null.
            readings.Remove(key);
            if (value != null)
            {
                readings.Add(key, value);
            }

            var check = new ImageCheckResults(readings);

            Assert.False(check.CompletionCodePass);
            Assert.Equal(expected, check.CheckResultsEnumList);
        }
    }
}
