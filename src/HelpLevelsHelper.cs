/*
 * Builds single WibHelpLevel entries that point a hyperlink at one topic of the WIB help. Each
 * factory takes a level and the path of the help's index page, sets HelpType to "Hyperlink", picks
 * a fixed HelpTitle key, and makes Help by appending a topic alias constant to that path.
 * WibAnalysisResults is the caller: its Create methods pass level 0 and the path found by
 * LocateWibHelp, and wrap each result in a one-element list chosen by analysis type, component,
 * app type and help status.
 */
namespace Pegasus.Client.Core.ViewObjects
{
    static class HelpLevelsHelper
    {
        /// <summary>
        /// Help is plain string concatenation, so any separator or fragment marker between the
        /// index path and the topic has to be part of the alias constant; with an empty path Help
        /// is the alias alone.
        /// </summary>
        public static WibHelpLevel TopicID_Bubbles_OK(int level, string wibIndexHtmlPath)
        {
            return new WibHelpLevel()
            {
                LevelValue = level,
                HelpType = "Hyperlink",
                HelpTitle = "BubbleHelpAcceptable",
                Help = wibIndexHtmlPath + Pegasus.Common.Constants.WibHelpTopicAliasConstants.TopicIdBubble_Error_Learn_More
            };
        }

        /// <summary>
        /// Used for a Bubbles result whose help status is "WarningAboveLimit", including through
        /// the static HelpLevelForBubbles shortcut.
        /// </summary>
        public static WibHelpLevel TopicID_Bubbles_High(int level, string wibIndexHtmlPath)
        {
            return new WibHelpLevel()
            {
                LevelValue = level,
                HelpType = "Hyperlink",
                HelpTitle = "BubbleHelpAboveLimit",
                Help = wibIndexHtmlPath + Pegasus.Common.Constants.WibHelpTopicAliasConstants.TopicIdBubble_Error
            };
        }

        /// <summary>
        /// Used for a "WIBBlank" result reported as "WarningAboveLimit", also through
        /// HelpLevelForBadBlank.
        /// </summary>
        public static WibHelpLevel TopicID_BadBlank_High(int level, string wibIndexHtmlPath)
        {
            return new WibHelpLevel()
            {
                LevelValue = level,
                HelpType = "Hyperlink",
                HelpTitle = "BadBlankHelpAboveLimit",
                Help = wibIndexHtmlPath + Pegasus.Common.Constants.WibHelpTopicAliasConstants.TopicIdBlanking_Error
            };
        }
        /// <summary>
        /// The three A260A230 factories serve the statuses "Good", "WarningBelowLimit" and
        /// "WarningAboveLimit" with the OK, Low and High topics respectively.
        /// </summary>
        public static WibHelpLevel TopicID_260_230_OK(int level, string wibIndexHtmlPath)
        {
            return new WibHelpLevel()
            {
                LevelValue = level,
                HelpType = "Hyperlink",
                HelpTitle = "A260A230HelpAcceptable",
                Help = wibIndexHtmlPath + Pegasus.Common.Constants.WibHelpTopicAliasConstants.TopicId260_230_OK
            };
        }

        public static WibHelpLevel TopicID_260_230_Low(int level, string wibIndexHtmlPath)
        {
            return new WibHelpLevel()
            {
                LevelValue = level,
                HelpType = "Hyperlink",
                HelpTitle = "A260A230HelpBelowLimit",
                Help = wibIndexHtmlPath + Pegasus.Common.Constants.WibHelpTopicAliasConstants.TopicId260_230_Low
            };
        }

        public static WibHelpLevel TopicID_260_230_High(int level, string wibIndexHtmlPath)
        {
            return new WibHelpLevel()
            {
                LevelValue = level,
                HelpType = "Hyperlink",
                HelpTitle = "A260A230HelpAboveLimit",
                Help = wibIndexHtmlPath + Pegasus.Common.Constants.WibHelpTopicAliasConstants.TopicId260_230_High
            };
        }

        /// <summary>
        /// This A260A280 trio serves the "NucleicAcid" app type; elsewhere A260A280 results get the
        /// protein factories further down.
        /// </summary>
        public static WibHelpLevel TopicID_260_280_OK(int level, string wibIndexHtmlPath)
        {
            return new WibHelpLevel()
            {
                LevelValue = level,
                HelpType = "Hyperlink",
                HelpTitle = "A260A280HelpAcceptable",
                Help = wibIndexHtmlPath + Pegasus.Common.Constants.WibHelpTopicAliasConstants.TopicId260_280_OK
            };
        }

        public static WibHelpLevel TopicID_260_280_Low(int level, string wibIndexHtmlPath)
        {
            return new WibHelpLevel()
            {
                LevelValue = level,
                HelpType = "Hyperlink",
                HelpTitle = "A260A280HelpBelowLimit",
                Help = wibIndexHtmlPath + Pegasus.Common.Constants.WibHelpTopicAliasConstants.TopicId260_280_Low
            };
        }

        public static WibHelpLevel TopicID_260_280_High(int level, string wibIndexHtmlPath)
        {
            return new WibHelpLevel()
            {
                LevelValue = level,
                HelpType = "Hyperlink",
                HelpTitle = "A260A280HelpAboveLimit",
                Help = wibIndexHtmlPath + Pegasus.Common.Constants.WibHelpTopicAliasConstants.TopicId260_280_High
            };
        }
        /// <summary>
        /// Topic for "CantCalculate" on A260A230, nucleic-acid A260A280, Bubbles and WIBBlank
        /// results alike.
        /// </summary>
        public static WibHelpLevel TopicID_Purity_Ratios_Unavailable(int level, string wibIndexHtmlPath)
        {
            return new WibHelpLevel()
            {
                LevelValue = level,
                HelpType = "Hyperlink",
                HelpTitle = "PurityRatioHelpUnreliable",
                Help = wibIndexHtmlPath + Pegasus.Common.Constants.WibHelpTopicAliasConstants.TopicIdPurity_Ratios_Unavailable
            };
        }
        /// <summary>
        /// The protein app type's "CantCalculate" topic, used in place of the shared unavailable
        /// one above.
        /// </summary>
        public static WibHelpLevel TopicIdProtein_A280_Purity_Ratios_Unreliable(int level, string wibIndexHtmlPath)
        {
            return new WibHelpLevel()
            {
                LevelValue = level,
                HelpType = "Hyperlink",
                HelpTitle = "ProteinPurityRatioHelpUnreliable",
                Help = wibIndexHtmlPath + Pegasus.Common.Constants.WibHelpTopicAliasConstants.TopicIdProtein_A280_Purity_Ratios_Unreliable
            };
        }

        /// <summary>
        /// Chosen for a protein-app A260A280 ratio reported as "WarningAboveLimit".
        /// </summary>
        public static WibHelpLevel TopicIdProtein_A280_260_280_High(int level, string wibIndexHtmlPath)
        {
            return new WibHelpLevel()
            {
                LevelValue = level,
                HelpType = "Hyperlink",
                HelpTitle = "ProteinA260A280HelpAboveLimit",
                Help = wibIndexHtmlPath + Pegasus.Common.Constants.WibHelpTopicAliasConstants.TopicIdProtein_A280_260_280_High
            };
        }

        /// <summary>
        /// Chosen for a protein-app A260A280 ratio whose status is "Good".
        /// </summary>
        public static WibHelpLevel TopicId260_280_Protein_A280_OK(int level, string wibIndexHtmlPath)
        {
            return new WibHelpLevel()
            {
                LevelValue = level,
                HelpType = "Hyperlink",
                HelpTitle = "ProteinA260A280HelpAcceptable",
                Help = wibIndexHtmlPath + Pegasus.Common.Constants.WibHelpTopicAliasConstants.TopicId260_280_Protein_A280_OK
            };
        }

    }
}
