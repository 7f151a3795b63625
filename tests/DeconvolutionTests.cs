/*
 * Checks how nucleic acid and protein A280 rows read deconvolution metadata into
 * DeconvolutionData, the contaminant list, Species and CorrectedConc. Entries are built from
 * string results and JSV spectra, and rows are filled in the client's order. The extract method is
 * then called and its outputs compared. The cases cover scaling by Factor, the Decon correction
 * for each subtype, error text that suppresses the correction, the species-off case, and the fixed
 * protein impurity order.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Pegasus.Common.Contracts.AnalysisEngine;
using Xunit;

namespace Pegasus.Client.Core.ViewObjects.Tests
{
    public class DeconvolutionTests
    {
        /// <summary>
        /// Wraps one DeconvolutionResult in an entry of the given type, and replaces a null spectra
        /// argument with an empty map.
        /// </summary>
        private static AnalysisAlertMetaData Entry(AnalysisMetaDataType type, Dictionary<string, object> results, Dictionary<string, object> spectra = null)
        {
            var entry = new AnalysisAlertMetaData { MetaDataType = type };
            entry.DeconvolutionResults.Add(new DeconvolutionResult { Results = results, Spectra = spectra ?? new Dictionary<string, object>() });
            return entry;
        }

        /// <summary>
        /// Provides a pure concentration of 0.05 before scaling, both purity ratios, a confidence
        /// level, and values for protein, phenol and both guanidine impurities. The phenol spectrum
        /// has a single point at 270.
        /// </summary>
        private static AnalysisAlertMetaData Percentage()
        {
            return Entry(AnalysisMetaDataType.Percentage,
                new Dictionary<string, object>
                {
                    { "PureAvrConc", "0.05" },
                    { "PureAvrA260280", "1.85" },
                    { "PureAvrA260230", "2.1" },
                    { "PureConfidenceLevel", "0.9" },
                    { "ProteinConcentration", "0.4" },
                    { "PhenolConfidenceLevel", "High" },
                    { "GuanadineHClConcentration", "0.02" },
                    { "GuanadineITCConcentration", "0.03" },
                },
                new Dictionary<string, object> { { "PureSpectrum", "{X:[230,260],Y:[0.51,1.02]}" }, { "PhenolSpectrum", "{X:[270],Y:[0.2]}" } });
        }

        /// <summary>
        /// A sample row as the client fills it: the species setting first, then the alert entries.
        /// </summary>
        private static NucleicAcidSpectralData Sample(string subType, string speciesSetting, params AnalysisAlertMetaData[] entries)
        {
            // SpeciesSetting is set first, then Species, then the alert list. The species test
            // shows that assigning Species derives its value from the setting that is current at
            // that moment.
            var data = new NucleicAcidSpectralData { Factor = 1000, ApplicationSubType = subType, SpeciesSetting = speciesSetting };
            data.Species = speciesSetting;
            data.AlertMetaDataList = entries.ToList();
            return data;
        }

        [Fact]
        public void NucleicAcidPercentageEntryGivesImpuritiesAndScaledConcentration()
        {
            // An empty species setting counts as off, so Species ends as "OFF" and no species
            // contaminant is added.
            var data = Sample("dsDNA", string.Empty, Percentage());

            data.ExtractNucleicAcidWibDeconvolution();

            Assert.Equal("Protein,Phenol,Guanidine HCl,Guanidine ITC", data.Contaminants);
            // 0.05 times Factor 1000 gives 50, and the precision argument absorbs floating error
            // from the multiplication.
            Assert.Equal(50, data.DeconvolutionData.PureAvrConc, 9);
            Assert.Equal(0.9, data.DeconvolutionData.PurityConfidenceLevel);
            Assert.Equal(1.85, data.DeconvolutionData.PureAvrA260280);
            Assert.Equal(2.1, data.DeconvolutionData.PureAvrA260230);
            Assert.Equal(new[] { 230.0, 260.0 }, data.DeconvolutionData.PureSpectrum.X);
            Assert.Equal(new[] { 0.51, 1.02 }, data.DeconvolutionData.PureSpectrum.Y);
            var impurities = data.DeconvolutionData.Impurities;
            // Impurities follow the order Protein, Phenol, Guanidine HCl, Guanidine ITC, so index
            // 0 is protein and index 1 is phenol.
            Assert.Equal(0.4, impurities[0].ImpurityConcentration);
            Assert.Equal("High", impurities[1].ImpurityConfidenceLevel);
            Assert.Equal(new[] { 0.2 }, impurities[1].ImpuritySpectrum.Y);
            Assert.Equal("OFF", data.Species);
            // The scaled value 50 is written with one decimal.
            Assert.Equal("50.0", data.CorrectedConc);
        }

        /// <summary>
        /// The dsDNA case reads the Dna keys and adds RNA as a contaminant. The RNA case reads the
        /// Ran keys and adds DNA.
        /// </summary>
        [Theory]
        [InlineData("dsDNA", "DnaCorrectedCon", "DnaCorrectedSpectrum", "ContaminantRnaAbs", "RNA")]
        [InlineData("RNA", "RanCorrectedCon", "RanCorrectedSpectrum", "ContaminantDnaAbs", "DNA")]
        public void DeconEntryCorrectsTheConcentrationAndAddsTheOtherSpecies(string subType, string correctedKey, string spectrumKey, string contaminantKey, string contaminant)
        {
            var decon = Entry(AnalysisMetaDataType.Decon,
                new Dictionary<string, object> { { correctedKey, "48.46" }, { contaminantKey, "0.2" } },
                new Dictionary<string, object> { { spectrumKey, "{X:[260],Y:[0.97]}" } });
            // The species setting equals the subtype, so the Decon entry is not skipped. It comes
            // after Percentage and overrides its concentration and spectrum.
            var data = Sample(subType, subType, Percentage(), decon);
            var culture = CultureInfo.CurrentCulture;

            // The engine's numbers are invariant; the user's culture writes decimals with a comma.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            // The culture is restored in finally so that a failed extraction cannot leave de-DE in
            // place for later tests.
            try
            {
                data.ExtractNucleicAcidWibDeconvolution();
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }

            Assert.Equal("Protein,Phenol,Guanidine HCl,Guanidine ITC," + contaminant, data.Contaminants);
            Assert.Equal(0.2, data.DeconvolutionData.Impurities.Last().ImpurityConcentration);
            // The corrected value 48.46 replaces the scaled Percentage value and is not multiplied
            // by Factor.
            Assert.Equal(48.46, data.DeconvolutionData.PureAvrConc);
            Assert.Equal(new[] { 0.97 }, data.DeconvolutionData.PureSpectrum.Y);
            Assert.Equal(subType, data.Species);
            // 48.46 rounds to 48.5. The comma shows the text was formatted during extraction under
            // de-DE and kept after the culture was restored.
            Assert.Equal("48,5", data.CorrectedConc);

            // Hiding the species removes the appended contaminant, and showing it again puts it
            // back at the end.
            data.HideSpecies();
            Assert.Equal("Protein,Phenol,Guanidine HCl,Guanidine ITC", data.Contaminants);
            data.ShowSpecies();
            Assert.EndsWith("," + contaminant, data.Contaminants);
        }

        [Theory]
        [InlineData("dsDNA", "LessThan20PercentRNA", "Less than 20% RNA: no corrected concentration")]
        [InlineData("RNA", "LessThan20PercentDNA", "Less than 20% DNA: no corrected concentration")]
        public void DeconErrorTextHidesTheCorrectedConcentration(string subType, string message, string expected)
        {
            // The dsDNA corrected value and both contaminant keys are supplied as well, and the
            // error text is expected to override them.
            var decon = Entry(AnalysisMetaDataType.Decon,
                new Dictionary<string, object> { { "CorrectedConErrorText", message }, { "DnaCorrectedCon", "48.46" }, { "ContaminantRnaAbs", "0.2" }, { "ContaminantDnaAbs", "0.2" } });
            var data = Sample(subType, subType, Percentage(), decon);

            data.ExtractNucleicAcidWibDeconvolution();

            // The engine's message key becomes readable text that names the other species.
            Assert.Equal(expected, data.DeconvolutionData.PureAvrConcErrorText);
            Assert.Equal(50, data.DeconvolutionData.PureAvrConc, 9);
            // The pure spectrum set by the Percentage entry is expected to be cleared, and
            // CorrectedConc left empty instead of "50.0".
            Assert.Null(data.DeconvolutionData.PureSpectrum);
            Assert.Equal(string.Empty, data.CorrectedConc);
        }

        [Fact]
        public void DeconEntryIsSkippedWhileSpeciesIsOff()
        {
            var decon = Entry(AnalysisMetaDataType.Decon, new Dictionary<string, object> { { "DnaCorrectedCon", "48.46" }, { "ContaminantRnaAbs", "0.2" } });
            // A null species setting turns the species off, so the Decon entry leaves the
            // Percentage results unchanged.
            var data = Sample("dsDNA", null, Percentage(), decon);

            data.ExtractNucleicAcidWibDeconvolution();

            Assert.Equal("Protein,Phenol,Guanidine HCl,Guanidine ITC", data.Contaminants);
            Assert.Equal("50.0", data.CorrectedConc);
        }

        [Fact]
        public void SpeciesAndCorrectedConcFollowTheSettingAndTheRowKind()
        {
            // A new row behaves as a sample with no species setting. The impurities are added by
            // hand so that Contaminants can be seen following Species.
            var data = new NucleicAcidSpectralData();
            data.DeconvolutionData.Impurities.Add(new DeconImpurity { ImpurityComponentName = "Phenol" });
            data.DeconvolutionData.Impurities.Add(new DeconImpurity { ImpurityComponentName = "DNA" });
            data.DeconvolutionData.PureAvrConc = -1;

            // Assigning null makes the row derive the value: with no setting it is "OFF", and the
            // DNA impurity is left out of Contaminants.
            data.Species = null;
            Assert.Equal("OFF", data.Species);
            Assert.Equal("Phenol", data.Contaminants);
            // A negative concentration is shown as "NA".
            data.CorrectedConc = null;
            Assert.Equal("NA", data.CorrectedConc);

            data.SpeciesSetting = "RNA";
            data.Species = null;
            Assert.Equal("RNA", data.Species);
            Assert.Equal("Phenol,DNA", data.Contaminants);
            // 12.345 rounds to one decimal, giving "12.3".
            data.DeconvolutionData.PureAvrConc = 12.345;
            data.CorrectedConc = null;
            Assert.Equal("12.3", data.CorrectedConc);

            // Rows that are not samples get "None" for species and an empty corrected
            // concentration, whatever the setting.
            data.IsSample = false;
            data.Species = null;
            data.CorrectedConc = null;
            Assert.Equal("None", data.Species);
            Assert.Equal(string.Empty, data.CorrectedConc);
        }

        [Fact]
        public void ProteinDeconvolutionKeepsTheFixedImpurityOrder()
        {
            // The results keys are listed out of order, and phenol has only a spectrum, so the
            // test shows the output order is fixed.
            var data = new ProteinA280SpectralData { ExtCoeff = 4 };
            data.AlertMetaDataList = new List<AnalysisAlertMetaData>
            {
                Entry(AnalysisMetaDataType.ProteinPurityDeconvolutionResults,
                    new Dictionary<string, object>
                    {
                        { "GuanadineITCConfidenceLevel", "Low" },
                        { "GuanadineHClConcentration", "0.02" },
                        { "NucleicAcidConfidenceLevel", "High" },
                        { "PureAvrConc", "9" },
                        { "PureAvrA260280", "0.57" },
                        { "ProteinConcentration", "2" },
                        { "ProteinConfidenceLevel", "0.8" },
                    },
                    new Dictionary<string, object> { { "PhenolSpectrum", "{X:[270],Y:[0.2]}" }, { "NucleicAcidSpectrum", "{X:[260],Y:[0.7]}" } }),
            };

            data.ExtractProteinWibDeconvolution();

            // Each impurity appears in this fixed order even when only its spectrum or its
            // confidence level is given.
            Assert.Equal("Nucleic Acid,Phenol,Guanidine HCl,Guanidine ITC", data.Contaminants);
            Assert.Equal(5, data.DeconvolutionData.PureAvrConc);
            Assert.Equal(0.8, data.DeconvolutionData.PurityConfidenceLevel);
            Assert.Equal(0.57, data.DeconvolutionData.PureAvrA260280);
            var impurities = data.DeconvolutionData.Impurities;
            Assert.Equal("High", impurities[0].ImpurityConfidenceLevel);
            Assert.Equal(new[] { 0.7 }, impurities[0].ImpuritySpectrum.Y);
            Assert.Equal(0.02, impurities[2].ImpurityConcentration);
            Assert.Equal("Low", impurities[3].ImpurityConfidenceLevel);
        }
    }
}
