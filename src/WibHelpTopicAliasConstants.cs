namespace Pegasus.Common.Constants
{
    /// <summary>
    /// Topic aliases of the offline warning help. Each is a fragment that names an anchor of
    /// WIB\&lt;language&gt;\index.html, so it is appended to the index path as it is.
    /// </summary>
    public static class WibHelpTopicAliasConstants
    {
        public const string TopicIdBubble_Error_Learn_More = "#bubble-error-learn-more";
        public const string TopicIdBubble_Error = "#bubble-error";
        public const string TopicIdBlanking_Error = "#blanking-error";
        public const string TopicId260_230_OK = "#260-230-ok";
        public const string TopicId260_230_Low = "#260-230-low";
        public const string TopicId260_230_High = "#260-230-high";
        public const string TopicId260_280_OK = "#260-280-ok";
        public const string TopicId260_280_Low = "#260-280-low";
        public const string TopicId260_280_High = "#260-280-high";
        public const string TopicIdPurity_Ratios_Unavailable = "#purity-ratios-unavailable";
        public const string TopicIdProtein_A280_Purity_Ratios_Unreliable = "#protein-a280-purity-ratios-unreliable";
        public const string TopicIdProtein_A280_260_280_High = "#protein-a280-260-280-high";
        public const string TopicId260_280_Protein_A280_OK = "#260-280-protein-a280-ok";
    }
}
