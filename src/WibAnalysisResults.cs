/*
 * Turns analysis alert metadata into a list of WIB results, each carrying help hyperlinks chosen
 * from its analysis type, component name, the app type and the help status. CreateFrom appends one
 * result built from the metadata, while SetupHelpLevels recomputes HelpLevels for items already in
 * the list; both, and the two static shortcuts, first call LocateWibHelp, which resolves the
 * localized help index page once and caches it in a static property shared by every instance. The
 * Gather methods map a status string to a Create method, and each Create method returns a fresh
 * one-element list from HelpLevelsHelper.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using Pegasus.Common.Constants;
using Pegasus.Common.Contracts.AnalysisEngine;

namespace Pegasus.Client.Core.ViewObjects
{
    /// <summary>
    /// Being a List&lt;WibAnalysisResult&gt; itself, the collection is filled with Add and walked
    /// with foreach directly, with no separate backing store.
    /// </summary>
    public class WibAnalysisResults :
        List<WibAnalysisResult>
    {
        /// <summary>
        /// Appends at most one result: an AnalysisType other than "WIBBlank", "Bubbles" or
        /// "PurityRatio", or a purity ratio whose component is neither "A260A230" nor "A260A280",
        /// leaves the list unchanged. HelpStatus is copied as is, and HelpLevels ends up null when
        /// the status is not one the chosen Gather method knows.
        /// </summary>
        public void CreateFrom(string appType, AnalysisAlertMetaData analysisAlertMetaData)
        {
            // Must run before any Gather call, because the Create methods read the cached path
            // when building each link.
            LocateWibHelp();

            var wibMetaData = analysisAlertMetaData.WibMetaData;

            // String cases match exactly, so the spelling and case of the metadata values must
            // agree with these literals.
            switch (wibMetaData.AnalysisType)
            {
                case "WIBBlank":
                    {
                        this.Add(new WibBlankResult()
                        {
                            ComponentName = wibMetaData.ComponentName,
                            HelpLevels = GatherBadBlankHelp(wibMetaData.HelpStatus),
                            HelpStatus = wibMetaData.HelpStatus,
                            MeasurementId = wibMetaData.MeasurementId,
                        });
                    }
                    break;
                case "Bubbles":
                    {
                        this.Add(new WibBubblesResult()
                        {
                            ComponentName = wibMetaData.ComponentName,
                            HelpLevels = GatherBubblesHelp(wibMetaData.HelpStatus),
                            HelpStatus = wibMetaData.HelpStatus,
                            MeasurementId = wibMetaData.MeasurementId,
                        });
                    }
                    break;
                case "PurityRatio":
                {
                    switch (wibMetaData.ComponentName)
                    {
                        case "A260A230":
                        {
                            this.Add(new WibPurityRatioResult()
                            {
                                ComponentName = wibMetaData.ComponentName,
                                HelpLevels = GatherA260A230Help(wibMetaData.HelpStatus),
                                HelpStatus = wibMetaData.HelpStatus,
                                MeasurementId = wibMetaData.MeasurementId,
                            });
                        }
                            break;
                        case "A260A280":
                        {
                            // Any appType other than "NucleicAcid", including null, falls to the
                            // protein help here; SetupHelpLevels instead requires "ProteinA280"
                            // and leaves other app types untouched.
                            this.Add(new WibPurityRatioResult()
                            {
                                ComponentName = wibMetaData.ComponentName,
                                HelpLevels = appType == "NucleicAcid"

                                    ? GatherA260A280Help(wibMetaData.HelpStatus)

                                    : GatherProteinA280A260A280Help(wibMetaData.HelpStatus),
                                HelpStatus = wibMetaData.HelpStatus,
                                MeasurementId = wibMetaData.MeasurementId,
                            });
                        }
                            break;
                    }
                }
                    break;
            }
        }

        /// <summary>
        /// Gives the bad-blank above-limit help without a result object: a one-element list whose
        /// Help is the index path followed by the blanking error alias.
        /// </summary>
        public static List<WibHelpLevel> HelpLevelForBadBlank()
        {
            LocateWibHelp();
            return GatherBadBlankHelp("WarningAboveLimit");
        }

        public static List<WibHelpLevel> HelpLevelForBubbles()
        {
            LocateWibHelp();
            return GatherBubblesHelp("WarningAboveLimit");
        }

        /// <summary>
        /// Empty or null means not yet resolved; once LocateWibHelp sets a non-empty path it stays
        /// for the life of the process, across all instances.
        /// </summary>
        private static string WibIndexHtmlHelpPath { get; set; }

        /// <summary>
        /// Overwrites HelpLevels only for combinations it recognises; a purity ratio under an app
        /// type other than "NucleicAcid" or "ProteinA280", or an unrecognised AnalysisType, keeps
        /// whatever list it already had. Under "ProteinA280" only A260A280 is updated, so an
        /// A260A230 item keeps its old help.
        /// </summary>
        protected void SetupHelpLevels(string appType)
        {
            LocateWibHelp();

            foreach (var item in this)
            {
                if (item.AnalysisType.Equals("PurityRatio"))
                {
                    if (appType == "NucleicAcid")
                    {
                        switch (item.ComponentName)
                        {
                            case "A260A230":
                                {
                                    item.HelpLevels = GatherA260A230Help(item.HelpStatus);
                                }
                                break;
                            case "A260A280":
                                {
                                    item.HelpLevels = GatherA260A280Help(item.HelpStatus);
                                }
                                break;
                        }
                    }
                    else if (appType == "ProteinA280")
                    {
                        if (item.ComponentName == "A260A280")
                        {
                            item.HelpLevels = GatherProteinA280A260A280Help(item.HelpStatus);
                        }
                    }
                }
                else if (item.AnalysisType.Equals("Bubbles"))
                {
                    item.HelpLevels = GatherBubblesHelp(item.HelpStatus);
                }
                else if (item.AnalysisType.Equals("WIBBlank"))
                {
                    item.HelpLevels = GatherBadBlankHelp(item.HelpStatus);
                }
            }
        }

        /// <summary>
        /// Resolves the path of the WIB help index stored beside the executing assembly, choosing a
        /// language folder from the current culture's two-letter language code.
        /// </summary>
        private static void LocateWibHelp()
        {
            // The cached value short-circuits later calls, so a culture change after the first
            // call does not switch the help language.
            if (!String.IsNullOrEmpty(WibIndexHtmlHelpPath))
            {
                return;
            }

            // CodeBase is a file URI; taking its Path and unescaping it turns escaped sequences
            // such as %20 back into spaces so the file system calls accept the result.
            var uriPath = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
            var path = Uri.UnescapeDataString(uriPath.Path);
            var helpDirectory = Path.Combine(Path.GetDirectoryName(path), "WIB");

            // For a German culture the code is "de", so the first candidate is WIB\de\index.html
            // next to the assembly.
            var locale = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            WibIndexHtmlHelpPath = string.Empty;

            if (helpDirectory != string.Empty)
            {
                WibIndexHtmlHelpPath = Path.Combine(helpDirectory, locale, "index.html");
                if (!File.Exists(WibIndexHtmlHelpPath))
                {
                    // The English fallback is not checked for existence, so it is cached even if
                    // that file is also absent, and no later call retries.
                    locale = "en";
                    WibIndexHtmlHelpPath = Path.Combine(helpDirectory, locale, "index.html");
                }
            }
        }

        /// <summary>
        /// Statuses other than the four listed, including null, return null, and the callers assign
        /// that null to HelpLevels, replacing the empty list set by the WibAnalysisResult
        /// constructor.
        /// </summary>
        private static List<WibHelpLevel> GatherA260A230Help(string helpStatus)
        {
            switch (helpStatus)
            {
                case "Good":
                {
                    return CreateHelpLevelsFor230InRange();
                }
                case "WarningAboveLimit":
                {
                    return CreateHelpLevelsFor230WarningsAboveLimit();
                }
                case "WarningBelowLimit":
                {
                    return CreateHelpLevelsFor230WarningsBelowLimit();
                }
                case "CantCalculate":
                {
                    return CreateHelpLevelsForCannotCalculate();
                }
            }
            return null;
        }

        /// <summary>
        /// Only "WarningAboveLimit" and "CantCalculate" produce help, so a Bubbles result with
        /// status "Good" gets null HelpLevels.
        /// </summary>
        private static List<WibHelpLevel> GatherBubblesHelp(string helpStatus)
        {
            switch (helpStatus)
            {
                case "WarningAboveLimit":
                {
                    return CreateHelpLevelsForBubblesWarningsAboveLimit();
                }
                case "CantCalculate":
                {
                    return CreateHelpLevelsForCannotCalculate();
                }
            }
            return null;
        }

        private static List<WibHelpLevel> CreateHelpLevelsForBubblesInRange()
        {
            return new List<WibHelpLevel>
            {
                HelpLevelsHelper.TopicID_Bubbles_OK(0, WibIndexHtmlHelpPath ?? String.Empty)
            };
        }

        /// <summary>
        /// A new list and a new entry are built per call, so changing one result's HelpLevels never
        /// affects another result's.
        /// </summary>
        private static List<WibHelpLevel> CreateHelpLevelsForBubblesWarningsAboveLimit()
        {
            return new List<WibHelpLevel>
            {
                HelpLevelsHelper.TopicID_Bubbles_High(0, WibIndexHtmlHelpPath ?? String.Empty)
            };
        }

        /// <summary>
        /// Same shape as the Bubbles mapping: a blank with any status other than these two ends
        /// with null HelpLevels.
        /// </summary>
        private static List<WibHelpLevel> GatherBadBlankHelp(string helpStatus)
        {
            switch (helpStatus)
            {
                case "WarningAboveLimit":
                    {
                        return CreateHelpLevelsForBadBlankWarningsAboveLimit();
                    }
                case "CantCalculate":
                    {
                        return CreateHelpLevelsForCannotCalculate();
                    }
            }
            return null;
        }

        private static List<WibHelpLevel> CreateHelpLevelsForBadBlankWarningsAboveLimit()
        {
            return new List<WibHelpLevel>
            {
                HelpLevelsHelper.TopicID_BadBlank_High(0, WibIndexHtmlHelpPath ?? String.Empty)
            };
        }

        private static List<WibHelpLevel> CreateHelpLevelsFor230InRange()
        {
            return new List<WibHelpLevel>
            {
                HelpLevelsHelper.TopicID_260_230_OK(0, WibIndexHtmlHelpPath ?? String.Empty)
            };
        }

        private static List<WibHelpLevel> CreateHelpLevelsFor230WarningsAboveLimit()
        {
            return new List<WibHelpLevel>
            {
                HelpLevelsHelper.TopicID_260_230_High(0, WibIndexHtmlHelpPath ?? String.Empty)
            };
        }

        private static List<WibHelpLevel> CreateHelpLevelsFor230WarningsBelowLimit()
        {
            return new List<WibHelpLevel>
            {
                HelpLevelsHelper.TopicID_260_230_Low(0, WibIndexHtmlHelpPath ?? String.Empty)
            };
        }

        /// <summary>
        /// Reused by four of the five Gather methods for "CantCalculate", so each such result links
        /// to the same purity-ratio-unavailable topic.
        /// </summary>
        private static List<WibHelpLevel> CreateHelpLevelsForCannotCalculate()
        {
            return new List<WibHelpLevel>
            {
                HelpLevelsHelper.TopicID_Purity_Ratios_Unavailable(0, WibIndexHtmlHelpPath ?? String.Empty)
            };
        }

        /// <summary>
        /// Mirrors GatherA260A230Help status for status but builds A260A280 topics; it is reached
        /// only for the "NucleicAcid" app type.
        /// </summary>
        private static List<WibHelpLevel> GatherA260A280Help(string helpStatus)
        {
            switch (helpStatus)
            {
                case "Good":
                    {
                        return CreateHelpLevelsFor280InRange();
                    }
                case "WarningAboveLimit":
                    {
                        return CreateHelpLevelsFor280WarningsAboveLimit();
                    }
                case "WarningBelowLimit":
                    {
                        return CreateHelpLevelsFor280WarningsBelowLimit();
                    }
                case "CantCalculate":
                    {
                        return CreateHelpLevelsForCannotCalculate();
                    }
            }
            return null;
        }

        private static List<WibHelpLevel> CreateHelpLevelsFor280InRange()
        {
            return new List<WibHelpLevel>
            {
                HelpLevelsHelper.TopicID_260_280_OK(0, WibIndexHtmlHelpPath ?? String.Empty)
            };
        }

        private static List<WibHelpLevel> CreateHelpLevelsFor280WarningsAboveLimit()
        {
            return new List<WibHelpLevel>
            {
                HelpLevelsHelper.TopicID_260_280_High(0, WibIndexHtmlHelpPath ?? String.Empty)
            };
        }

        private static List<WibHelpLevel> CreateHelpLevelsFor280WarningsBelowLimit()
        {
            return new List<WibHelpLevel>
            {
                HelpLevelsHelper.TopicID_260_280_Low(0, WibIndexHtmlHelpPath ?? String.Empty)
            };
        }

        /// <summary>
        /// No "WarningBelowLimit" case: a protein A260A280 below limit gets null help.
        /// </summary>
        private static List<WibHelpLevel> GatherProteinA280A260A280Help(string helpStatus)
        {
            switch (helpStatus)
            {
                case "Good":
                    {
                        return CreateHelpLevelsForProteinA280A260A280InRange();
                    }
                case "WarningAboveLimit":
                    {
                        return CreateHelpLevelsForProteinA280A260A280WarningsAboveLimit();
                    }
                case "CantCalculate":
                    {
                        return CreateHelpLevelsForProteinA280A260A280Unreliable();
                    }
            }
            return null;
        }

        private static List<WibHelpLevel> CreateHelpLevelsForProteinA280A260A280InRange()
        {
            return new List<WibHelpLevel>
            {
                HelpLevelsHelper.TopicId260_280_Protein_A280_OK(0, WibIndexHtmlHelpPath ?? String.Empty)
            };
        }
        private static List<WibHelpLevel> CreateHelpLevelsForProteinA280A260A280WarningsAboveLimit()
        {
            return new List<WibHelpLevel>
            {
                HelpLevelsHelper.TopicIdProtein_A280_260_280_High(0, WibIndexHtmlHelpPath ?? String.Empty)
            };
        }

        private static List<WibHelpLevel> CreateHelpLevelsForProteinA280A260A280Unreliable()
        {
            return new List<WibHelpLevel>
            {
                HelpLevelsHelper.TopicIdProtein_A280_Purity_Ratios_Unreliable(0, WibIndexHtmlHelpPath ?? String.Empty)
            };
        }

    }
}
