/*
 * Names one entry in a directory listing and says whether it is a file, with value equality over
 * both fields.
 */
namespace Melvonor.Epm.Common
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Project item.
    /// </summary>
    [DataContract]
    public struct DirectoryItem : IEquatable<DirectoryItem>
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public bool IsFile { get; set; }

        public bool Equals(DirectoryItem other)
        {
            // Uses string equality, so names match only by ordinal, case-sensitive comparison; two
            // null names also match.
            if (this.Name != other.Name)
                return false;

            return this.IsFile == other.IsFile;
        }

        public override int GetHashCode()
        {
            // Appends F or D so that a file and a folder with the same name usually hash
            // differently; a null Name gives just the suffix.
            return (this.Name + (this.IsFile ? "F" : "D")).GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (!(obj is DirectoryItem))
                return false;
            return Equals((DirectoryItem)obj);
        }

        public static bool operator ==(DirectoryItem item1, DirectoryItem item2)
        {
            return item1.Equals(item2);
        }

        public static bool operator !=(DirectoryItem item1, DirectoryItem item2)
        {
            return !item1.Equals(item2);
        }
    }
}
