/*
 * Checks how three spectral row types turn their alert metadata lists into the ShowDecon and
 * HasAlert flags. Each row type reacts to different metadata types, and the nucleic acid row also
 * depends on its species setting. Every step assigns a whole new list, and the flags are expected
 * to follow that assignment.
 */
using System.Collections.Generic;
using Pegasus.Common.Contracts.AnalysisEngine;
using Xunit;

namespace Pegasus.Client.Core.ViewObjects.Tests
{
    public class AlertFlagsTests
    {
        /// <summary>
        /// Builds one otherwise empty entry per type, in argument order, since only MetaDataType
        /// matters to these flags.
        /// </summary>
        private static List<AnalysisAlertMetaData> Entries(params AnalysisMetaDataType[] types)
        {
            return new List<AnalysisAlertMetaData>(System.Array.ConvertAll(types, t => new AnalysisAlertMetaData { MetaDataType = t }));
        }

        [Fact]
        public void AcclaroShowsDeconForDecompressionResultsAndAlertsForAlert()
        {
            var data = new AcclaroSpectralDataInfo();

            data.AlertMetaDataList = Entries(AnalysisMetaDataType.DecompressionResults, AnalysisMetaDataType.Alert);
            Assert.True(data.ShowDecon && data.HasAlert);

            // Assigning null is expected to keep the flags from the previous list rather than
            // clear them.
            data.AlertMetaDataList = null;
            Assert.True(data.ShowDecon && data.HasAlert);

            data.AlertMetaDataList = Entries(AnalysisMetaDataType.Percentage, AnalysisMetaDataType.AnalysisAlert);
            // For this row, Percentage does not show decon and AnalysisAlert does not count as an
            // alert.
            Assert.False(data.ShowDecon || data.HasAlert);
        }

        /// <summary>
        /// Cases: with no setting, Percentage shows decon and Decon does not. With a setting, Decon
        /// shows. DecompressionResults does not show for this row.
        /// </summary>
        [Theory]
        [InlineData(null, AnalysisMetaDataType.Percentage, true)]
        [InlineData(null, AnalysisMetaDataType.Decon, false)]
        [InlineData("dsDNA", AnalysisMetaDataType.Decon, true)]
        [InlineData("dsDNA", AnalysisMetaDataType.DecompressionResults, false)]
        public void NucleicAcidCountsDeconOnlyWithASpeciesSetting(string speciesSetting, AnalysisMetaDataType type, bool showDecon)
        {
            var data = new NucleicAcidSpectralData { SpeciesSetting = speciesSetting };

            data.AlertMetaDataList = Entries(type);
            Assert.Equal(showDecon, data.ShowDecon);
            Assert.False(data.HasAlert);

            data.AlertMetaDataList = Entries(type, AnalysisMetaDataType.Alert);
            Assert.True(data.HasAlert);
        }

        [Fact]
        public void ProteinsLabelsCountsOnlyAnalysisAlerts()
        {
            var data = new ProteinsLabelsSpectralData();

            data.AlertMetaDataList = Entries(AnalysisMetaDataType.Alert);
            Assert.False(data.HasAlert);

            data.AlertMetaDataList = Entries(AnalysisMetaDataType.AnalysisAlert);
            Assert.True(data.HasAlert);
        }
    }
}
