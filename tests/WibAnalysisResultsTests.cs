using System.Linq;
using Pegasus.Common.Contracts.AnalysisEngine;
using Xunit;

namespace Pegasus.Client.Core.ViewObjects.Tests
{
    public class WibAnalysisResultsTests
    {
        /// <summary>
        /// A caller's list that rebuilds its help, as the client's screens do.
        /// </summary>
        private class Warnings : WibAnalysisResults
        {
            public void Setup(string appType)
            {
                SetupHelpLevels(appType);
            }
        }

        private static AnalysisAlertMetaData Alert(string analysisType, string componentName, string helpStatus)
        {
            return new AnalysisAlertMetaData
            {
                MetaDataType = AnalysisMetaDataType.Alert,
                WibMetaData = new WibMetaData { AnalysisType = analysisType, ComponentName = componentName, HelpStatus = helpStatus },
            };
        }

        [Fact]
        public void BubblesAndPurityRatioKeepTheirOwnTypeAndHelp()
        {
            var warnings = new Warnings();
            warnings.CreateFrom("NucleicAcid", Alert("Bubbles", "Bubbles", "WarningAboveLimit"));
            warnings.CreateFrom("NucleicAcid", Alert("PurityRatio", "A260A230", "WarningBelowLimit"));
            warnings.CreateFrom("NucleicAcid", Alert("PurityRatio", "A260A280", "WarningAboveLimit"));

            warnings.Setup("NucleicAcid");

            Assert.Equal(new[] { "Bubbles", "PurityRatio", "PurityRatio" }, warnings.Select(w => w.AnalysisType));
            Assert.Equal(new[] { "BubbleHelpAboveLimit", "A260A230HelpBelowLimit", "A260A280HelpAboveLimit" }, warnings.Select(w => w.HelpLevels.Single().HelpTitle));
        }
    }
}
