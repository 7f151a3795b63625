/*
 * Describes one help link: a level, a link type, a title key and the target. Two entries are equal
 * when HelpTitle and Help match, whatever their LevelValue and HelpType.
 */
using System;

namespace Pegasus.Client.Core.ViewObjects
{
    public class WibHelpLevel : IEquatable<WibHelpLevel>
    {
        public int LevelValue { get; set; }
        public string HelpType { get; set; }
        public string HelpTitle { get; set; }
        public string Help { get; set; }

        public bool Equals(WibHelpLevel other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            return string.Equals(HelpTitle, other.HelpTitle) && string.Equals(Help, other.Help);
        }

        public override int GetHashCode()
        {
            var hashHelpTitle = HelpTitle == null ? 0 : HelpTitle.GetHashCode();
            var hashHelp = Help == null ? 0 : Help.GetHashCode();
            // XOR of the two string hashes, with null counting as 0, keeps equal entries hashing
            // alike.
            return hashHelpTitle ^ hashHelp;
        }
    }
}
