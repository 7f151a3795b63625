/*
 * Holds a protein A280 result for display. Quant results are kept both as a bindable list and as a
 * keyed dictionary, alongside the extinction coefficient, molecular weight and concentration unit.
 * ExtractProteinWibDeconvolution reads the first purity-deconvolution entry from the inherited
 * alert metadata and rebuilds DeconvolutionData from its string-keyed results and spectra. Numbers
 * are parsed with the invariant culture, confidence levels are kept as text, and spectra are
 * deserialized into data vectors. Each of four impurity components becomes one entry when any of
 * its keys is present, and their names are then joined into Contaminants. ExtCoeff must be set
 * before extraction because the protein concentration is scaled by it.
 */
using Pegasus.Common.Constants;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DataVectorInterfaces;
using Pegasus.Common.Contracts.AnalysisEngine;
using Pegasus.Common.Utilities;
using System.Linq;
using System.Globalization;
using NDO.Resources;
using Pegasus.Client.Core.Resources.Localization;
using Prism.Mvvm;

namespace Pegasus.Client.Core.ViewObjects
{
    /// <summary>
    /// Class that encapsulates a protein A280 measurement
    /// </summary>
    public class ProteinA280SpectralData : AcclaroSpectralDataInfo
    {
        /// <summary>
        /// Backing fields for the two properties that notify through SetProperty; the other
        /// properties are plain auto-properties and raise no change notification.
        /// </summary>
        private ObservableCollection<object> _quantResultValues;
        private ProteinUnitsEnum _concUnit;

        #region Constructor

        public ProteinA280SpectralData() : base()
        {
            // Both quant collections start empty, so callers can add to or enumerate them straight
            // after construction without a null check.
            QuantResultValues = new ObservableCollection<object>();
            QuantResultList = new Dictionary<string, object>();

        }
        #endregion

        #region Public Properties

        /// <summary>
        /// The quant result values used for display
        /// </summary>
        public ObservableCollection<object> QuantResultValues
        {
            get { return _quantResultValues; }
            // Replacing the whole collection notifies bindings through SetProperty, while adding
            // or removing items notifies only through the collection's own change events.
            set { SetProperty(ref _quantResultValues, value); }
        }

        /// <summary>
        /// The list of key/value pair that represents the quan results
        /// </summary>
        public Dictionary<string, object> QuantResultList { get; set; }

        /// <summary>
        /// The protein sub type
        /// </summary>
        public string ProteinSubType { get; set; }

        /// <summary>
        /// The extinction coefficient
        /// </summary>
        public double ExtCoeff { get; set; }

        /// <summary>
        /// The molecular weight
        /// </summary>
        public double MolWeight { get; set; }

        /// <summary>
        /// The extinction coefficient at 1 mg/ml
        /// </summary>
        public double ExtCoeff1000 { get; set; }

        /// <summary>
        /// The conc unit of the result
        /// </summary>
        public ProteinUnitsEnum ConcUnit
        {
            get { return _concUnit; }
            // Bindings see a change notification when the unit is switched, so displayed
            // concentrations can refresh.
            set { SetProperty(ref _concUnit, value); }
        }
        #endregion

        /// <summary>
        /// Does nothing when no entry of the purity deconvolution type exists. Otherwise it
        /// replaces DeconvolutionData, so values from an earlier call are not merged in.
        /// </summary>
        public void ExtractProteinWibDeconvolution()
        {
            // Each impurity starts null and is created by whichever of its concentration,
            // confidence or spectrum keys is found first, so a component is added at most once.
            DeconImpurity nucAcidImpurity = null;
            DeconImpurity phenolImpurity = null;
            DeconImpurity guanadineHclImpurity = null;
            DeconImpurity guanadineITCImpurity = null;
            // The null-conditional stops at a missing entry, but First() throws if the matching
            // entry has an empty DeconvolutionResults collection.
            var deconResult = AlertMetaDataList.FirstOrDefault(r => r.MetaDataType == AnalysisMetaDataType.ProteinPurityDeconvolutionResults)?.DeconvolutionResults.First();

            if (deconResult != null)
            {
                // A fresh DeconDataInfo is built on each call, so any field whose key is absent
                // keeps its type's default.
                DeconvolutionData = new DeconDataInfo();

                if (deconResult.Results.ContainsKey("PureAvrA260280"))
                {
                    // TryParse leaves result at 0 when the text is not a number, so an unparsable
                    // value is stored as 0 rather than raising an error.
                    double.TryParse(deconResult.Results["PureAvrA260280"].ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out double result);
                    DeconvolutionData.PureAvrA260280 = result;
                }

                if (deconResult.Results.ContainsKey("PureAvrConc"))
                {
                    double.TryParse(deconResult.Results["PureAvrConc"].ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out double result);
                    DeconvolutionData.PureAvrConc = result;
                }

                if (deconResult.Results.ContainsKey("ProteinConfidenceLevel"))
                {
                    double.TryParse(deconResult.Results["ProteinConfidenceLevel"].ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out double result);
                    DeconvolutionData.PurityConfidenceLevel = result;
                }

                if (deconResult.Spectra.ContainsKey("PureSpectrum"))
                {
                    // Spectra arrive as serialized text and are turned back into data vectors for
                    // plotting alongside the measurement.
                    DeconvolutionData.PureSpectrum = deconResult.Spectra["PureSpectrum"].ToString().DeserializeDVFromString();
                }

                // This runs after PureAvrConc was read, so when ProteinConcentration is present it
                // overwrites that value.
                if (deconResult.Results.ContainsKey("ProteinConcentration"))
                {
                    double.TryParse(deconResult.Results["ProteinConcentration"].ToString(), NumberStyles.Any,
                        CultureInfo.InvariantCulture, out double result);
                    // Example: a ProteinConcentration of 2.0 with ExtCoeff 5 gives 2.0 * 10 / 5 =
                    // 4.0. An ExtCoeff of 0 gives an infinite or NaN value under double arithmetic
                    // instead of an exception.
                    DeconvolutionData.PureAvrConc = result * 10 / ExtCoeff;
                }

                if (deconResult.Results.ContainsKey("NucleicAcidConcentration"))
                {
                    nucAcidImpurity = new DeconImpurity { ImpurityComponentName = NDOStrings.deconImpurityNA };
                    double.TryParse(deconResult.Results["NucleicAcidConcentration"].ToString(), NumberStyles.Any,
                        CultureInfo.InvariantCulture, out double result);
                    nucAcidImpurity.ImpurityConcentration = result;
                }

                if (deconResult.Results.ContainsKey("NucleicAcidConfidenceLevel"))
                {
                    if (nucAcidImpurity == null)
                    {
                        nucAcidImpurity = new DeconImpurity { ImpurityComponentName = NDOStrings.deconImpurityNA };
                    }
                    // Confidence levels are stored as the raw text of the value, not parsed, so
                    // any format the analysis produces is passed through unchanged.
                    nucAcidImpurity.ImpurityConfidenceLevel = deconResult.Results["NucleicAcidConfidenceLevel"].ToString();
                }
                if (deconResult.Spectra.ContainsKey("NucleicAcidSpectrum"))
                {
                    if (nucAcidImpurity == null)
                    {
                        nucAcidImpurity = new DeconImpurity { ImpurityComponentName = Strings.NucleicAcid };
                    }
                    nucAcidImpurity.ImpuritySpectrum = deconResult.Spectra["NucleicAcidSpectrum"].ToString().DeserializeDVFromString();
                }

                if (nucAcidImpurity != null)
                {
                    // Impurities are appended in a fixed order: nucleic acid, phenol,
                    // GuanadineHCl, then GuanadineITC. That order is also the order of names in
                    // Contaminants.
                    DeconvolutionData.Impurities.Add(nucAcidImpurity);
                }

                if (deconResult.Results.ContainsKey("PhenolConcentration"))
                {
                    phenolImpurity = new DeconImpurity { ImpurityComponentName = NDOStrings.deconImpurityPhenol };
                    double.TryParse(deconResult.Results["PhenolConcentration"].ToString(), NumberStyles.Any,
                        CultureInfo.InvariantCulture, out double result);
                    phenolImpurity.ImpurityConcentration = result;
                }

                if (deconResult.Results.ContainsKey("PhenolConfidenceLevel"))
                {
                    if (phenolImpurity == null)
                    {
                        phenolImpurity = new DeconImpurity { ImpurityComponentName = NDOStrings.deconImpurityPhenol };
                    }
                    phenolImpurity.ImpurityConfidenceLevel = deconResult.Results["PhenolConfidenceLevel"].ToString();
                }

                if (deconResult.Spectra.ContainsKey("PhenolSpectrum"))
                {
                    if (phenolImpurity == null)
                    {
                        phenolImpurity = new DeconImpurity { ImpurityComponentName = NDOStrings.deconImpurityPhenol };
                    }
                    phenolImpurity.ImpuritySpectrum = deconResult.Spectra["PhenolSpectrum"].ToString().DeserializeDVFromString();
                }

                if (phenolImpurity != null)
                {
                    DeconvolutionData.Impurities.Add(phenolImpurity);
                }

                if (deconResult.Results.ContainsKey("GuanadineHClConcentration"))
                {
                    guanadineHclImpurity = new DeconImpurity { ImpurityComponentName = NDOStrings.deconImpurityGUHCL };
                    double.TryParse(deconResult.Results["GuanadineHClConcentration"].ToString(), NumberStyles.Any,
                        CultureInfo.InvariantCulture, out double result);
                    guanadineHclImpurity.ImpurityConcentration = result;
                }

                if (deconResult.Results.ContainsKey("GuanadineConfidenceLevel"))
                {
                    if (guanadineHclImpurity == null)
                    {
                        guanadineHclImpurity = new DeconImpurity { ImpurityComponentName = NDOStrings.deconImpurityGUHCL };
                    }
                    guanadineHclImpurity.ImpurityConfidenceLevel = deconResult.Results["GuanadineConfidenceLevel"].ToString();
                }
                // The spectrum keys for the two guanadine components use an underscore form,
                // unlike their concentration and confidence keys, so each key must match the
                // producer's spelling exactly.
                if (deconResult.Spectra.ContainsKey("GuanadineHCl_Spectrum"))
                {
                    if (guanadineHclImpurity == null)
                    {
                        guanadineHclImpurity = new DeconImpurity { ImpurityComponentName = NDOStrings.deconImpurityGUHCL };
                    }
                    guanadineHclImpurity.ImpuritySpectrum = deconResult.Spectra["GuanadineHCl_Spectrum"].ToString().DeserializeDVFromString();
                }

                if (guanadineHclImpurity != null)
                {
                    DeconvolutionData.Impurities.Add(guanadineHclImpurity);
                }

                if (deconResult.Results.ContainsKey("GuanadineITCConcentration"))
                {
                    guanadineITCImpurity = new DeconImpurity { ImpurityComponentName = NDOStrings.deconImpurityGUITC };
                    double.TryParse(deconResult.Results["GuanadineITCConcentration"].ToString(), NumberStyles.Any,
                        CultureInfo.InvariantCulture, out double result);
                    guanadineITCImpurity.ImpurityConcentration = result;
                }

                if (deconResult.Results.ContainsKey("GuanadineITCConfidenceLevel"))
                {
                    if (guanadineITCImpurity == null)
                    {
                        guanadineITCImpurity = new DeconImpurity { ImpurityComponentName = NDOStrings.deconImpurityGUITC };
                    }
                    guanadineITCImpurity.ImpurityConfidenceLevel = deconResult.Results["GuanadineITCConfidenceLevel"].ToString();
                }
                if (deconResult.Spectra.ContainsKey("GuanadineITC_Spectrum"))
                {
                    if (guanadineITCImpurity == null)
                    {
                        guanadineITCImpurity = new DeconImpurity { ImpurityComponentName = NDOStrings.deconImpurityGUITC };
                    }
                    guanadineITCImpurity.ImpuritySpectrum = deconResult.Spectra["GuanadineITC_Spectrum"].ToString().DeserializeDVFromString();
                }

                if (guanadineITCImpurity != null)
                {
                    DeconvolutionData.Impurities.Add(guanadineITCImpurity);
                }

                // Contaminants joins every name in DeconvolutionData.Impurities with commas and no
                // spaces, in list order. For example, nucleic acid and phenol present gives the
                // two names separated by a single comma.
                Contaminants = string.Join(",", DeconvolutionData.Impurities.Select(r=>r.ImpurityComponentName).ToArray());
            }
        }
    }
}
