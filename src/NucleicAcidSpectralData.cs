/*
 * Holds one nucleic acid measurement's spectral results for display, including quantitation
 * values, alert metadata and deconvolution output, and raises change notifications through the
 * SpectralDataInfo base class. Assigning AlertMetaDataList sets the ShowDecon and HasAlert flags.
 * ExtractNucleicAcidWibDeconvolution then reads the Percentage and Decon entries of that list into
 * a new DeconDataInfo and builds the comma-separated Contaminants text. The Species and
 * CorrectedConc setters ignore the value they are given. They derive their text from
 * SpeciesSetting, IsSample, Contaminants and DeconvolutionData, so SpeciesSetting and Factor must
 * be set before the alert list is assigned and the extraction runs.
 */
namespace Pegasus.Client.Core.ViewObjects
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Linq;

    using DataStorage.SharedObjects;

    using Pegasus.Client.Core.Resources.Localization;
    using Pegasus.Common.Constants;
    using Pegasus.Common.Contracts.AnalysisEngine;
    using Pegasus.Common.Utilities;

    /// <summary>
    /// Abstracts all neccessary parameters of spectral data for an 
    /// Nucleic Acid experiment.
    /// </summary>
    public class NucleicAcidSpectralData : SpectralDataInfo
    {
        #region Fields

        /// <summary>
        /// Holds an ObservableCollection of result values for the
        /// current spectral data.
        /// </summary>
        private ObservableCollection<dynamic> _quantResultValues;

        /// <summary>
        /// Backing field for ConcUnit, raised through SetProperty so bound views refresh.
        /// </summary>
        private NucleicAcidUnitsEnum _concUnit;

        /// <summary>
        /// Backing field for ShowDecon; written by the AlertMetaDataList setter, not only by
        /// callers.
        /// </summary>
        private bool _showDecon;

        /// <summary>
        /// Backing field for HasAlert; recomputed each time a non-null AlertMetaDataList is
        /// assigned.
        /// </summary>
        private bool _hasAlert;

        /// <summary>
        /// Backing field for AlertMetaDataList; assigned without a change notification.
        /// </summary>
        private List<AnalysisAlertMetaData> _alertMetaDataList;

        /// <summary>
        /// Nucleic Acid SpectralData
        /// </summary>
        private DeconDataInfo _deconvolutionData;

        /// <summary>
        /// Appeard in the alert section
        /// </summary>
        private string _contaminants;

        /// <summary>
        /// Appeard in the result section
        /// </summary>
        private string _correctedConc;

        /// <summary>
        /// Backing field for Species. After construction it always holds "OFF", "None" or a
        /// non-empty SpeciesSetting, never null.
        /// </summary>
        private string _species;

        /// <summary>
        /// Backing field for the NucleiAcidWavelengths property.
        /// </summary>
        private List<int> _nucleicAcidWavelengths;

        /// <summary>
        /// Backing field for NucleicAcidAbsorbances; nullable entries allow a wavelength with no
        /// reading.
        /// </summary>
        private ObservableCollection<double?> _nucleicAcidAbsorbances;
        
        #endregion Fields

        #region Constructors

        /// <summary>
        /// Default constructor for the NucleicAcidSpectralData class.
        /// </summary>
        public NucleicAcidSpectralData()
        {
            // Every collection starts empty, so readers such as the extraction method and the
            // Contaminants builders can enumerate them without null checks.
            QuantResultValues = new ObservableCollection<dynamic>();
            QuantResultList = new Dictionary<string, dynamic>();
            // Going through the property runs its setter: with an empty list both ShowDecon and
            // HasAlert become false.
            AlertMetaDataList = new List<AnalysisAlertMetaData>();
            // Created before Species is set, because the CorrectedConc setter dereferences
            // _deconvolutionData without a null check.
            DeconvolutionData = new DeconDataInfo();
            NucleiAcidWavelengths = new List<int>();
            NucleicAcidAbsorbances = new ObservableCollection<double?>();
            // The Species setter discards "None" and reads SpeciesSetting, which is still null
            // here. The result is "OFF" for a sample and "None" otherwise.
            Species = "None";
            // Set after Species, so the line above saw a null setting. Both null and empty take
            // the same IsNullOrEmpty branch.
            SpeciesSetting = string.Empty;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets or sets the oligonucleotide sequence.
        /// </summary>
        public string OligoSequence { get; set; } = string.Empty; 

        /// <summary>
        /// Gets or sets an ObservableCollection of result values for the
        /// current spectral data.
        /// </summary>
        public ObservableCollection<dynamic> QuantResultValues
        {
            get
            {
                return _quantResultValues;
            }

            set
            {
                SetProperty(ref _quantResultValues, value);
            }
        }

        /// <summary>
        /// Gets or sets a list of result values for the current spectral data.
        /// </summary>
        public Dictionary<string, dynamic> QuantResultList { get; set; }

        /// <summary>
        /// Gets or sets factor value which holds the right conversion
        /// factor.
        /// </summary>
        public double Factor { get; set; }

        /// <summary>
        /// Concentration unit chosen for display; notifies on change.
        /// </summary>
        public NucleicAcidUnitsEnum ConcUnit
        {
            get
            {
                return _concUnit;
            }

            set
            {
                SetProperty(ref _concUnit, value);
            }
        }

        /// <summary>
        /// True when the deconvolution section should be shown. Set by the AlertMetaDataList setter
        /// rather than computed on read.
        /// </summary>
        public bool ShowDecon
        {
            get
            {
                return _showDecon;
            }

            set
            {
                SetProperty(ref _showDecon, value);
            }
        }

        /// <summary>
        /// True when the alert metadata contains at least one Alert entry.
        /// </summary>
        public bool HasAlert
        {
            get
            {
                return _hasAlert;
            }

            set
            {
                SetProperty(ref _hasAlert, value);
            }
        }

        /// <summary>
        /// Assigning this list recomputes the display flags, so SpeciesSetting must already hold
        /// its final value at that moment.
        /// </summary>
        public List<AnalysisAlertMetaData> AlertMetaDataList
        {
            get
            {
                return _alertMetaDataList;
            }

            set
            {
                _alertMetaDataList = value;

                // A null list is stored, but ShowDecon and HasAlert keep whatever values they had
                // before.
                if (value == null)
                {
                    return;
                }

                var percentage = value.Where(x => x.MetaDataType == AnalysisMetaDataType.Percentage);
                var decon = value.Where(x => x.MetaDataType == AnalysisMetaDataType.Decon);

                // A Percentage entry alone shows the section. A Decon entry shows it only when a
                // species setting exists. Example: a list with one Decon entry and an empty
                // SpeciesSetting gives ShowDecon false.
                if (percentage.Any())
                {
                    ShowDecon = true;
                }
                else if (decon.Any() && !string.IsNullOrEmpty(SpeciesSetting))
                {
                    ShowDecon = true;
                }
                else
                {
                    ShowDecon = false;
                }

                // List.Exists scans the whole list, so an Alert entry anywhere sets the flag
                // regardless of the other entries.
                HasAlert = value.Exists(i => i.MetaDataType == AnalysisMetaDataType.Alert);
            }
        }

        /// <summary>
        /// Replaced with a new instance by the extraction method whenever a Percentage entry
        /// carries deconvolution results.
        /// </summary>
        public DeconDataInfo DeconvolutionData
        {
            get
            {
                return _deconvolutionData;
            }

            set
            {
                SetProperty(ref _deconvolutionData, value);
            }
        }

        /// <summary>
        /// Comma-separated impurity names shown in the alert section. The extraction method and
        /// HideSpecies/ShowSpecies rewrite it, and the Species and CorrectedConc setters read it.
        /// </summary>
        public string Contaminants
        {
            get
            {
                return _contaminants;
            }

            set
            {
                SetProperty(ref _contaminants, value);
            }
        }

        /// <summary>
        /// The assigned value is ignored. The setter rebuilds the text from IsSample, Contaminants,
        /// Species and the deconvolution data, then always raises the notification.
        /// </summary>
        public string CorrectedConc
        {
            get
            {
                return _correctedConc;
            }

            set
            {
                // Non-sample measurements never show a corrected concentration.
                if (!IsSample)
                {
                    _correctedConc = string.Empty;
                }
                else
                {
                    // For a sample with empty Contaminants, no branch writes the field, so the
                    // previous text is kept.
                    if (!string.IsNullOrEmpty(Contaminants))
                    {
                        if (Contaminants.Contains("DNA") || Contaminants.Contains("RNA"))
                        {
                            // When DNA or RNA is listed as a contaminant, the species must be
                            // active. "OFF" or "None" blanks the value, as does any error text
                            // from the corrected-concentration step.
                            if (Species.Equals("OFF") || Species.Equals("None"))
                            {
                                _correctedConc = string.Empty;
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(_deconvolutionData.PureAvrConcErrorText))
                                {
                                    _correctedConc = string.Empty;
                                }
                                else
                                {
                                    // A negative concentration is shown as "NA".
                                    if (_deconvolutionData.PureAvrConc < 0)
                                    {
                                        _correctedConc = "NA";
                                    }
                                    else
                                    {
                                        // "f1" rounds to one decimal place in the current culture.
                                        // Example: 12.345 becomes "12.3" where the decimal
                                        // separator is a dot.
                                        _correctedConc = _deconvolutionData.PureAvrConc.ToString("f1");
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Contaminants without DNA or RNA skip the species and error-text
                            // checks and show PureAvrConc directly.
                            if (_deconvolutionData.PureAvrConc < 0)
                            {
                                _correctedConc = "NA";
                            }
                            else
                            {
                                _correctedConc = _deconvolutionData.PureAvrConc.ToString("f1");
                            }
                        }
                    }
                }

                RaisePropertyChanged("CorrectedConc");
            }
        }

        /// <summary>
        /// Raw species selection. It is read by the Species setter and by the AlertMetaDataList
        /// setter, and it raises no notification itself.
        /// </summary>
        public string SpeciesSetting { get; set; }

        /// <summary>
        /// Effective species for display. The setter ignores its argument and derives the value
        /// from SpeciesSetting, IsSample and Contaminants.
        /// </summary>
        public string Species
        {
            get
            {
                return _species;
            }

            set
            {
                _species = SpeciesSetting;

                // With no species setting, a sample shows "OFF" and has DNA and RNA removed from
                // Contaminants; references and blanks show "None".
                if (string.IsNullOrEmpty(SpeciesSetting))
                {
                    if (IsSample)
                    {
                        _species = "OFF";
                        HideSpecies();
                    }
                    else 
                    { 
                        _species = "None"; 
                    }
                }
                else
                {
                    if (IsSample)
                    {
                        // A sample with a species setting gets the full impurity list back in
                        // Contaminants before that list is checked below.
                        ShowSpecies();
                    }

                    // setting has to be off for ref and blank
                    if (!IsSample)
                    {
                        _species = "None";
                    }
                    else if (string.IsNullOrEmpty(Contaminants))
                    {
                        _species = "None";
                    }
                    else if (!Contaminants.Contains("DNA") && !Contaminants.Contains("RNA"))
                    {
                        _species = "None";
                    }
                }

                RaisePropertyChanged("Species");
            }
        }

        /// <summary>
        /// Wavelengths paired with NucleicAcidAbsorbances; the property name is spelled as it
        /// stands.
        /// </summary>
        public List<int> NucleiAcidWavelengths
        {
            get
            {
                return _nucleicAcidWavelengths;
            }

            set
            {
                SetProperty(ref _nucleicAcidWavelengths, value);
            }
        }

        /// <summary>
        /// Absorbance readings that go with NucleiAcidWavelengths.
        /// </summary>
        public ObservableCollection<double?> NucleicAcidAbsorbances
        {
            get
            {
                return _nucleicAcidAbsorbances;
            }

            set
            {
                SetProperty(ref _nucleicAcidAbsorbances, value);
            }
        }
        #endregion Properties

        // this is for nucleic acid only
        public void ExtractNucleicAcidWibDeconvolution()
        {
            // Each impurity is created lazily by whichever of its concentration, confidence-level
            // or spectrum entries appears first. It is added to Impurities only if at least one of
            // those entries exists.
            DeconImpurity protein = null;
            DeconImpurity phenol = null;
            DeconImpurity guadHCl = null;
            DeconImpurity guadITC = null;
            DeconImpurity rna = null;
            DeconImpurity dna = null;
            
            // The first Percentage entry supplies the pure-component values. Its
            // DeconvolutionResults must not be empty, since First throws on an empty sequence.
            var wibdecondata = AlertMetaDataList.FirstOrDefault(r => r.MetaDataType == AnalysisMetaDataType.Percentage);
            var decon = wibdecondata?.DeconvolutionResults.First();

            // With no Percentage results, the existing DeconvolutionData and its impurities are
            // kept, and any RNA or DNA found below is appended to them.
            if (decon != null)
            {
                DeconvolutionData = new DeconDataInfo();

                if (decon.Results.ContainsKey("PureAvrA260280"))
                {
                    // A value that fails to parse leaves the out variable at 0, and that 0 is
                    // stored.
                    double.TryParse(decon.Results["PureAvrA260280"].ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out var pureAvrA260280);
                    
                    DeconvolutionData.PureAvrA260280 = pureAvrA260280;
                }

                if (decon.Results.ContainsKey("PureAvrA260230"))
                {
                    double.TryParse(decon.Results["PureAvrA260230"].ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out var pureAvrA260230);
                    
                    DeconvolutionData.PureAvrA260230 = pureAvrA260230;
                }

                if (decon.Results.ContainsKey("PureAvrConc"))
                {
                    double.TryParse(decon.Results["PureAvrConc"].ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out var pureAvrConc);
                    
                    // The raw concentration is scaled by Factor, so Factor must be set first.
                    // Example: raw 2.0 with Factor 50 stores 100.
                    DeconvolutionData.PureAvrConc = pureAvrConc * Factor;
                }

                if (decon.Spectra.ContainsKey("PureSpectrum"))
                {
                    DeconvolutionData.PureSpectrum = decon.Spectra["PureSpectrum"].ToString().DeserializeDVFromString();
                }

                if (decon.Results.ContainsKey("PureConfidenceLevel"))
                {
                    double.TryParse(decon.Results["PureConfidenceLevel"].ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out var confidenceLevel);

                    DeconvolutionData.PurityConfidenceLevel = confidenceLevel;
                }

                if (decon.Results.ContainsKey("ProteinConcentration"))
                {
                    // When the concentration entry exists, the name comes from Strings.Protein.
                    // When only the confidence level or spectrum exists, it comes from NDOStrings
                    // instead.
                    protein = new DeconImpurity { ImpurityComponentName = Strings.Protein };
                    double.TryParse(decon.Results["ProteinConcentration"].ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out var proteinConc);

                    protein.ImpurityConcentration = proteinConc;
                }

                if (decon.Results.ContainsKey("ProteinConfidenceLevel"))
                {
                    if (protein == null)
                    {
                        protein = new DeconImpurity { ImpurityComponentName = NDO.Resources.NDOStrings.deconImpurityProtein };
                    }

                    protein.ImpurityConfidenceLevel = decon.Results["ProteinConfidenceLevel"].ToString();
                }

                if (decon.Spectra.ContainsKey("ProteinSpectrum"))
                {
                    if (protein == null)
                    {
                        protein = new DeconImpurity { ImpurityComponentName = NDO.Resources.NDOStrings.deconImpurityProtein };
                    }

                    protein.ImpuritySpectrum = decon.Spectra["ProteinSpectrum"].ToString().DeserializeDVFromString();
                }
                
                if (protein != null)
                {
                    // Impurities are added in a fixed order: protein, phenol, the two guanidine
                    // salts, then RNA or DNA. Contaminants lists them in that same order.
                    DeconvolutionData.Impurities.Add(protein);
                }

                if (decon.Results.ContainsKey("PhenolConcentration"))
                {
                    phenol = new DeconImpurity { ImpurityComponentName = NDO.Resources.NDOStrings.deconImpurityPhenol };
                    double.TryParse(decon.Results["PhenolConcentration"].ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out var phenolConc);

                    phenol.ImpurityConcentration = phenolConc;
                }

                if (decon.Results.ContainsKey("PhenolConfidenceLevel"))
                {
                    if (phenol == null)
                    {
                        phenol = new DeconImpurity { ImpurityComponentName = NDO.Resources.NDOStrings.deconImpurityPhenol };
                    }

                    phenol.ImpurityConfidenceLevel = decon.Results["PhenolConfidenceLevel"].ToString();
                }

                if (decon.Spectra.ContainsKey("PhenolSpectrum"))
                {
                    if (phenol == null)
                    {
                        phenol = new DeconImpurity { ImpurityComponentName = NDO.Resources.NDOStrings.deconImpurityPhenol };
                    }

                    phenol.ImpuritySpectrum = decon.Spectra["PhenolSpectrum"].ToString().DeserializeDVFromString();
                }

                if (phenol != null)
                {
                    DeconvolutionData.Impurities.Add(phenol);
                }

                if (decon.Results.ContainsKey("GuanadineHClConcentration"))
                {
                    guadHCl = new DeconImpurity { ImpurityComponentName = NDO.Resources.NDOStrings.deconImpurityGUHCL };
                    double.TryParse(decon.Results["GuanadineHClConcentration"].ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out var guadHClConc);

                    guadHCl.ImpurityConcentration = guadHClConc;
                }

                if (decon.Results.ContainsKey("GuanadineConfidenceLevel"))
                {
                    if (guadHCl == null)
                    {
                        guadHCl = new DeconImpurity { ImpurityComponentName = NDO.Resources.NDOStrings.deconImpurityGUHCL };
                    }

                    guadHCl.ImpurityConfidenceLevel = decon.Results["GuanadineConfidenceLevel"].ToString();
                }

                if (decon.Spectra.ContainsKey("GuanadineHCl_Spectrum"))
                {
                    if (guadHCl == null)
                    {
                        guadHCl = new DeconImpurity { ImpurityComponentName = NDO.Resources.NDOStrings.deconImpurityGUHCL };
                    }

                    guadHCl.ImpuritySpectrum = decon.Spectra["GuanadineHCl_Spectrum"].ToString().DeserializeDVFromString();
                }

                if (guadHCl != null)
                {
                    DeconvolutionData.Impurities.Add(guadHCl);
                }

                if (decon.Results.ContainsKey("GuanadineITCConcentration"))
                {
                    guadITC = new DeconImpurity { ImpurityComponentName = NDO.Resources.NDOStrings.deconImpurityGUITC };
                    double.TryParse(decon.Results["GuanadineITCConcentration"].ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out var guadITCConc);

                    guadITC.ImpurityConcentration = guadITCConc;
                }

                if (decon.Results.ContainsKey("GuanadineITCConfidenceLevel"))
                {
                    if (guadITC == null)
                    {
                        guadITC = new DeconImpurity { ImpurityComponentName = NDO.Resources.NDOStrings.deconImpurityGUITC };
                    }

                    guadITC.ImpurityConfidenceLevel = decon.Results["GuanadineITCConfidenceLevel"].ToString();
                }

                if (decon.Spectra.ContainsKey("GuanadineITC_Spectrum"))
                {
                    if (guadITC == null)
                    {
                        guadITC = new DeconImpurity { ImpurityComponentName = NDO.Resources.NDOStrings.deconImpurityGUITC };
                    }

                    guadITC.ImpuritySpectrum = decon.Spectra["GuanadineITC_Spectrum"].ToString().DeserializeDVFromString();
                }

                if (guadITC != null)
                {
                    DeconvolutionData.Impurities.Add(guadITC);
                }
            }

            // The first Decon entry refines the result for the selected species. It is skipped
            // when Species is "OFF", a value left by the previous run of the Species setter.
            var deconCorrectedData = AlertMetaDataList.FirstOrDefault(r => r.MetaDataType == AnalysisMetaDataType.Decon);
            var deconCorrected = deconCorrectedData?.DeconvolutionResults.First();

            if (deconCorrected != null && !Species.Equals("OFF"))
            {
                if (ApplicationSubType.Equals("dsDNA"))
                {
                    // An error text takes precedence over the corrected DNA concentration. Only
                    // the two known messages are mapped to localized text; any other message
                    // leaves PureAvrConcErrorText unset.
                    if (deconCorrected.Results.ContainsKey("CorrectedConErrorText"))
                    {
                        var message = deconCorrected.Results["CorrectedConErrorText"].ToString();
                        if (message.Equals("LessThan20PercentRNA"))
                        {
                            DeconvolutionData.PureAvrConcErrorText = Strings.LessThan20PercentRNA;
                        }
                        else if (message.Equals("LessThan20PercentDNA"))
                        {
                            DeconvolutionData.PureAvrConcErrorText = Strings.LessThan20PercentDNA;
                        }
                    }
                    else if (deconCorrected.Results.ContainsKey("DnaCorrectedCon"))
                    {
                        var correctedDNA = deconCorrected.Results["DnaCorrectedCon"].ToString();
                        // Corrected value replaces the scaled value above with no Factor applied.
                        DeconvolutionData.PureAvrConc = Convert.ToDouble(correctedDNA, CultureInfo.InvariantCulture);
                    }

                    // The pure spectrum is replaced by the corrected spectrum, or cleared to null
                    // when none is supplied.
                    if (deconCorrected.Spectra.ContainsKey("DnaCorrectedSpectrum"))
                    {
                        DeconvolutionData.PureSpectrum = deconCorrected.Spectra["DnaCorrectedSpectrum"].ToString().DeserializeDVFromString();
                    }
                    else
                    {
                        DeconvolutionData.PureSpectrum = null;
                    }

                    if (deconCorrected.Results.ContainsKey("ContaminantRnaAbs"))
                    {
                        rna = new DeconImpurity { ImpurityComponentName = "RNA" };
                        // Unlike the TryParse calls above, double.Parse throws when the stored
                        // text is not a valid number.
                        rna.ImpurityConcentration = double.Parse(deconCorrected.Results["ContaminantRnaAbs"].ToString(), CultureInfo.InvariantCulture);
                    }

                    if (deconCorrected.Spectra.ContainsKey("ContaminantRnaSpectrum"))
                    {
                        if (rna == null)
                        {
                            rna = new DeconImpurity { ImpurityComponentName = "RNA" };
                        }

                        rna.ImpuritySpectrum = deconCorrected.Spectra["ContaminantRnaSpectrum"].ToString().DeserializeDVFromString();
                    }
                }
                else if (ApplicationSubType.Equals("RNA"))
                {
                    if (deconCorrected.Results.ContainsKey("CorrectedConErrorText"))
                    {
                        var message = deconCorrected.Results["CorrectedConErrorText"].ToString();
                        if (message.Equals("LessThan20PercentRNA"))
                        {
                            DeconvolutionData.PureAvrConcErrorText = Strings.LessThan20PercentRNA;
                        }
                        else if (message.Equals("LessThan20PercentDNA"))
                        {
                            DeconvolutionData.PureAvrConcErrorText = Strings.LessThan20PercentDNA;
                        }
                    }
                    else if (deconCorrected.Results.ContainsKey("RanCorrectedCon"))
                    {
                        var correctedRna = deconCorrected.Results["RanCorrectedCon"].ToString();
                        DeconvolutionData.PureAvrConc = Convert.ToDouble(correctedRna, CultureInfo.InvariantCulture);
                    }

                    if (deconCorrected.Spectra.ContainsKey("RanCorrectedSpectrum"))
                    {
                        DeconvolutionData.PureSpectrum = deconCorrected.Spectra["RanCorrectedSpectrum"].ToString().DeserializeDVFromString();
                    }
                    else
                    {
                        DeconvolutionData.PureSpectrum = null;
                    }

                    if (deconCorrected.Results.ContainsKey("ContaminantDnaAbs"))
                    {
                        dna = new DeconImpurity { ImpurityComponentName = "DNA" };
                        dna.ImpurityConcentration = double.Parse(deconCorrected.Results["ContaminantDnaAbs"].ToString(), CultureInfo.InvariantCulture);
                    }

                    if (deconCorrected.Spectra.ContainsKey("ContaminantDnaSpectrum"))
                    {
                        if (dna == null)
                        {
                            dna = new DeconImpurity { ImpurityComponentName = "DNA" };
                        }

                        dna.ImpuritySpectrum = deconCorrected.Spectra["ContaminantDnaSpectrum"].ToString().DeserializeDVFromString();
                    }
                }

                if (rna != null)
                {
                    DeconvolutionData.Impurities.Add(rna);
                }

                if (dna != null)
                {
                    DeconvolutionData.Impurities.Add(dna);
                }
            }

            // Contaminants is rebuilt only when there are impurities. Otherwise its previous text
            // stays. Example: protein and RNA give "<protein name>,RNA".
            if (DeconvolutionData?.Impurities != null && DeconvolutionData.Impurities.Any())
            {
                Contaminants = string.Join(",", DeconvolutionData.Impurities.Select(r => r.ImpurityComponentName).ToArray());
            }

            // Self-assignment re-runs both setters, which ignore their argument. Species goes
            // first because it can rewrite Contaminants through HideSpecies or ShowSpecies, and
            // CorrectedConc reads both values.
            Species = Species;
            CorrectedConc = CorrectedConc;
        }

        /// <summary>
        /// Removes DNA and RNA from the Contaminants text while keeping the other impurities. With
        /// no impurities, Contaminants is left unchanged.
        /// </summary>
        public void HideSpecies()
        {
            if (DeconvolutionData?.Impurities != null && DeconvolutionData.Impurities.Any())
            {
                List<string> list = DeconvolutionData.Impurities.Select(r => r.ImpurityComponentName).ToList();
                if (list.Contains("DNA"))
                {
                    // List.Remove drops only the first matching name, so a duplicate DNA entry
                    // would remain in the text.
                    list.Remove("DNA");
                }

                if (list.Contains("RNA"))
                {
                    list.Remove("RNA");
                }

                if (list.Count > 0)
                {
                    Contaminants = string.Join(",", list.ToArray());
                }
                else
                {
                    // An empty string makes the CorrectedConc setter skip its sample branches and
                    // keep its previous text.
                    Contaminants = string.Empty;
                }
            }
        }

        /// <summary>
        /// Restores Contaminants to every impurity name, undoing HideSpecies; does nothing when
        /// there are no impurities.
        /// </summary>
        public void ShowSpecies()
        {
            if (DeconvolutionData?.Impurities != null && DeconvolutionData.Impurities.Any())
            {
                var output = DeconvolutionData.Impurities.Select(r => r.ImpurityComponentName).ToArray();
                Contaminants = string.Join(",", output);
            }
        }
    }
}
