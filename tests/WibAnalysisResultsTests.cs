/*
 * Tests for how WibAnalysisResults turns WIB alert metadata into list entries that carry help,
 * chosen by application type, component name and help status. Each test builds alerts with Alert,
 * adds them through CreateFrom, then checks the entry's type and help titles. Where help carries a
 * link, the test also checks that the link opens an anchor in the English index page beside the
 * assembly. The Warnings subclass reaches SetupHelpLevels, so help built for one app can be
 * rebuilt for another. The last tests cover the static help for a bad blank and for bubbles, and
 * WibHelpLevel equality.
 */
using System.IO;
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
            /// <summary>
            /// Gives tests a public way to call SetupHelpLevels on an already filled list.
            /// </summary>
            public void Setup(string appType)
            {
                SetupHelpLevels(appType);
            }
        }

        /// <summary>
        /// The three strings go straight into WibMetaData, which CreateFrom reads to pick the type
        /// and help.
        /// </summary>
        private static AnalysisAlertMetaData Alert(string analysisType, string componentName, string helpStatus)
        {
            return new AnalysisAlertMetaData
            {
                MetaDataType = AnalysisMetaDataType.Alert,
                WibMetaData = new WibMetaData { AnalysisType = analysisType, ComponentName = componentName, HelpStatus = helpStatus },
            };
        }

        /// <summary>
        /// The link must lie under WIB/en/index.html beside the assembly (the culture here has no help
        /// of its own) and name an anchor that the page holds.
        /// </summary>
        private static void AssertLinkOpens(string link)
        {
            // Resolved from the assembly's own folder, so the help files must be copied to the
            // test output or the File.Exists check fails.
            var index = Path.Combine(Path.GetDirectoryName(typeof(WibAnalysisResults).Assembly.Location), "WIB", "en", "index.html");
            Assert.StartsWith(index + "#", link);
            Assert.True(File.Exists(index));
            // A plain text search, not HTML parsing: for a link ending "index.html#x", Substring
            // skips the path and the '#', and the page must contain id="x".
            Assert.Contains("id=\"" + link.Substring(index.Length + 1) + "\"", File.ReadAllText(index));
        }

        [Fact]
        public void BubblesAndPurityRatioKeepTheirOwnTypeAndHelp()
        {
            var warnings = new Warnings();
            // Entries keep the order of the CreateFrom calls, which the sequence asserts depend
            // on.
            warnings.CreateFrom("NucleicAcid", Alert("Bubbles", "Bubbles", "WarningAboveLimit"));
            warnings.CreateFrom("NucleicAcid", Alert("PurityRatio", "A260A230", "WarningBelowLimit"));
            warnings.CreateFrom("NucleicAcid", Alert("PurityRatio", "A260A280", "WarningAboveLimit"));

            // Both PurityRatio entries keep the same AnalysisType but get different titles,
            // because the title follows ComponentName.
            warnings.Setup("NucleicAcid");

            Assert.Equal(new[] { "Bubbles", "PurityRatio", "PurityRatio" }, warnings.Select(w => w.AnalysisType));
            Assert.Equal(new[] { "BubbleHelpAboveLimit", "A260A230HelpBelowLimit", "A260A280HelpAboveLimit" }, warnings.Select(w => w.HelpLevels.Single().HelpTitle));
        }

        /// <summary>
        /// In every row the expected type equals the analysis type. CantCalculate on a blank or on
        /// bubbles falls back to the unreliable purity-ratio title, and ProteinA280 switches to the
        /// Protein titles.
        /// </summary>
        [Theory]
        [InlineData("NucleicAcid", "WIBBlank", "Blank", "WarningAboveLimit", "WIBBlank", "BadBlankHelpAboveLimit")]
        [InlineData("NucleicAcid", "WIBBlank", "Blank", "CantCalculate", "WIBBlank", "PurityRatioHelpUnreliable")]
        [InlineData("NucleicAcid", "Bubbles", "Bubbles", "CantCalculate", "Bubbles", "PurityRatioHelpUnreliable")]
        [InlineData("NucleicAcid", "PurityRatio", "A260A230", "Good", "PurityRatio", "A260A230HelpAcceptable")]
        [InlineData("NucleicAcid", "PurityRatio", "A260A230", "WarningAboveLimit", "PurityRatio", "A260A230HelpAboveLimit")]
        [InlineData("NucleicAcid", "PurityRatio", "A260A280", "Good", "PurityRatio", "A260A280HelpAcceptable")]
        [InlineData("NucleicAcid", "PurityRatio", "A260A280", "WarningBelowLimit", "PurityRatio", "A260A280HelpBelowLimit")]
        [InlineData("ProteinA280", "PurityRatio", "A260A280", "Good", "PurityRatio", "ProteinA260A280HelpAcceptable")]
        [InlineData("ProteinA280", "PurityRatio", "A260A280", "WarningAboveLimit", "PurityRatio", "ProteinA260A280HelpAboveLimit")]
        [InlineData("ProteinA280", "PurityRatio", "A260A280", "CantCalculate", "PurityRatio", "ProteinPurityRatioHelpUnreliable")]
        public void CreateFromGivesTheHelpForTheAppAndStatus(string appType, string analysisType, string component, string status, string expectedType, string expectedTitle)
        {
            var warnings = new WibAnalysisResults();
            warnings.CreateFrom(appType, Alert(analysisType, component, status));

            // One CreateFrom call with a recognised type and component adds exactly one entry.
            var result = Assert.Single(warnings);
            Assert.Equal(expectedType, result.AnalysisType);
            Assert.Equal(component, result.ComponentName);
            Assert.Equal(status, result.HelpStatus);
            var help = Assert.Single(result.HelpLevels);
            Assert.Equal(expectedTitle, help.HelpTitle);
            AssertLinkOpens(help.Help);
        }

        [Theory]
        [InlineData("WIBBlank", "Blank", "Good")]
        [InlineData("Bubbles", "Bubbles", "Good")]
        [InlineData("PurityRatio", "A260A230", "Unknown")]
        public void AStatusWithNoHelpGivesNullHelpLevels(string analysisType, string component, string status)
        {
            // A status with no help still adds an entry; its HelpLevels is null, not an empty
            // list.
            var warnings = new WibAnalysisResults();
            warnings.CreateFrom("NucleicAcid", Alert(analysisType, component, status));

            Assert.Null(Assert.Single(warnings).HelpLevels);
        }

        [Fact]
        public void ProteinAppHasNoBelowLimitHelpAndUnknownWarningsAddNothing()
        {
            var warnings = new WibAnalysisResults();
            // Only this call adds an entry, and ProteinA280 has no below-limit help, so that
            // entry's HelpLevels is null.
            warnings.CreateFrom("ProteinA280", Alert("PurityRatio", "A260A280", "WarningBelowLimit"));
            // A reversed component name such as A280A260 and an unlisted type such as Pathlength
            // add no entry at all.
            warnings.CreateFrom("NucleicAcid", Alert("PurityRatio", "A280A260", "Good"));
            warnings.CreateFrom("NucleicAcid", Alert("Pathlength", "A260A280", "Good"));

            Assert.Null(Assert.Single(warnings).HelpLevels);
        }

        [Fact]
        public void SetupHelpLevelsRebuildsTheHelpForAnotherApp()
        {
            var warnings = new Warnings();
            warnings.CreateFrom("NucleicAcid", Alert("PurityRatio", "A260A280", "Good"));
            warnings.CreateFrom("NucleicAcid", Alert("PurityRatio", "A260A230", "Good"));
            warnings.CreateFrom("NucleicAcid", Alert("WIBBlank", "Blank", "CantCalculate"));
            // Clearing this help shows that Setup rebuilds from each entry's stored component and
            // status, not from its current HelpLevels.
            warnings[2].HelpLevels = null;

            // Under ProteinA280 only the A260A280 entry takes a Protein title; A260A230 and the
            // blank keep the nucleic-acid titles.
            warnings.Setup("ProteinA280");

            Assert.Equal("ProteinA260A280HelpAcceptable", warnings[0].HelpLevels.Single().HelpTitle);
            Assert.Equal("A260A230HelpAcceptable", warnings[1].HelpLevels.Single().HelpTitle);
            Assert.Equal("PurityRatioHelpUnreliable", warnings[2].HelpLevels.Single().HelpTitle);

            // Under the Kinetics app type, the first entry still holds the protein title set by
            // the previous call.
            warnings.Setup("Kinetics");

            Assert.Equal("ProteinA260A280HelpAcceptable", warnings[0].HelpLevels.Single().HelpTitle);
        }

        [Fact]
        public void HelpAheadOfTimeForBadBlankAndBubbles()
        {
            // This help is available without any alert having been added.
            var badBlank = Assert.Single(WibAnalysisResults.HelpLevelForBadBlank());
            var bubbles = Assert.Single(WibAnalysisResults.HelpLevelForBubbles());

            Assert.Equal("BadBlankHelpAboveLimit", badBlank.HelpTitle);
            Assert.Equal("BubbleHelpAboveLimit", bubbles.HelpTitle);
            Assert.Equal("Hyperlink", bubbles.HelpType);
            AssertLinkOpens(badBlank.Help);
            AssertLinkOpens(bubbles.Help);
        }

        [Fact]
        public void HelpLevelsAreEqualByTitleAndLinkOnly()
        {
            // Equals compares HelpTitle and Help only, so the differing LevelValue and HelpType
            // are ignored.
            var help = new WibHelpLevel { LevelValue = 0, HelpType = "Hyperlink", HelpTitle = "T", Help = "a#b" };
            var sameButLevel = new WibHelpLevel { LevelValue = 2, HelpType = "Text", HelpTitle = "T", Help = "a#b" };
            var otherLink = new WibHelpLevel { HelpTitle = "T", Help = "a#c" };

            Assert.True(help.Equals(sameButLevel));
            Assert.Equal(help.GetHashCode(), sameButLevel.GetHashCode());
            Assert.False(help.Equals(otherLink));
            Assert.False(help.Equals(null));
            // Default instances have null fields, so hashing must cope with nulls and still give
            // equal codes.
            Assert.Equal(new WibHelpLevel().GetHashCode(), new WibHelpLevel().GetHashCode());
        }
    }
}
