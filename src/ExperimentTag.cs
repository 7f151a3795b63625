namespace Pegasus.Client.Core.ViewObjects
{
    /// <summary>
    /// Class the encapsulates a list of experiment names the with the number of tags
    /// </summary>
    public class ExperimentTag
    {
        /// <summary>
        /// Display name; ToString returns it so list controls show the name.
        /// </summary>
        public string Name { get; set; }

        public int Count { get; set; }

        /// <summary>
        /// Returns null when Name is unset.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
