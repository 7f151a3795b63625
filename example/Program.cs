/*
 * Runs three view objects on hand-built inputs and prints what each one computes. The first is a
 * warning list built from one alert metadata entry. The second is an image check over five
 * readings whose keys share one prefix. The third is a nucleic acid sample whose deconvolution is
 * extracted from a Percentage entry. The three parts share no state, and the sample gets its alert
 * list before the extraction call, in the same order the tests use.
 */
using System;
using System.Collections.Generic;
using Pegasus.Client.Core.ViewObjects;
using Pegasus.Common.Contracts.AnalysisEngine;

namespace Example
{
    /// <summary>
    /// Builds a bubbles warning, checks a pedestal image and extracts a nucleic acid
    /// deconvolution, and prints what the view objects computed.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var warnings = new WibAnalysisResults();
            warnings.CreateFrom("NucleicAcid", new AnalysisAlertMetaData
            {
                MetaDataType = AnalysisMetaDataType.Alert,
                WibMetaData = new WibMetaData { AnalysisType = "Bubbles", ComponentName = "Bubbles", HelpStatus = "WarningAboveLimit" },
            });
            // Reads the first help level of the first warning that CreateFrom added for the
            // WarningAboveLimit status.
            var help = warnings[0].HelpLevels[0];
            Console.WriteLine($"Warning {warnings[0].AnalysisType}: {help.HelpTitle} -> {help.Help}");

            // The keys carry the DiagImageCapture.ImageCapture. prefix that the image tests also
            // use. The image tests expect a background average of 230 to fail as over-exposure
            // when the other readings are good.
            var image = new ImageCheckResults(new Dictionary<string, string>
            {
                { "DiagImageCapture.ImageCapture.CompletionCode", "BrokenColumn" },
                { "DiagImageCapture.ImageCapture.Sharpness", "1.8" },
                { "DiagImageCapture.ImageCapture.NumberOfDetectedHorizontalEdges", "4" },
                { "DiagImageCapture.ImageCapture.GrayscaleBackgroundStdDev", "4.2" },
                { "DiagImageCapture.ImageCapture.GrayscaleBackgroundAverage", "230" },
            });
            Console.WriteLine($"Image check passed: {image.CompletionCodePass}; failed checks: {string.Join(", ", image.CheckResultsEnumList)}");

            // With no SpeciesSetting on the sample, the deconvolution tests expect Decon entries
            // to be skipped, so this Percentage entry alone feeds the result.
            var percentage = new AnalysisAlertMetaData { MetaDataType = AnalysisMetaDataType.Percentage };
            // Every value is a string: concentrations are written in invariant form, and the
            // spectrum is JSV text that is read into X and Y arrays.
            percentage.DeconvolutionResults.Add(new DeconvolutionResult
            {
                Results = new Dictionary<string, object> { { "PureAvrConc", "0.052" }, { "ProteinConcentration", "0.4" }, { "PhenolConcentration", "0.01" } },
                Spectra = new Dictionary<string, object> { { "PureSpectrum", "{X:[230,260,280],Y:[0.51,1.02,0.55]}" } },
            });
            // Factor scales the engine's concentration. In the tests, 0.05 with Factor 1000 gives
            // 50 and "50.0", so 0.052 here traces to 52 and "52.0".
            var sample = new NucleicAcidSpectralData { Factor = 1000 };
            sample.AlertMetaDataList = new List<AnalysisAlertMetaData> { percentage };
            sample.ExtractNucleicAcidWibDeconvolution();
            // The pure spectrum text lists three X values, so the printed point count is 3.
            Console.WriteLine($"Contaminants: {sample.Contaminants}; corrected concentration: {sample.CorrectedConc}; pure spectrum points: {sample.DeconvolutionData.PureSpectrum.X.Length}");
        }
    }
}
