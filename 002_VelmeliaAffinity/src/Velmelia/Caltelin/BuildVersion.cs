using System.Diagnostics;
using System.Runtime.Serialization;

namespace Velmelia.Caltelin
{
    /// <summary>
    /// A version in the update check's reply: major, minor, build and revision numbers.
    /// </summary>
    [DataContract]
    public class BuildVersion
    {
        [DataMember(Name = "major")]
        public int Major;
        [DataMember(Name = "minor")]
        public int Minor;
        [DataMember(Name = "build")]
        public int Build;
        [DataMember(Name = "revision")]
        public int Revision;

        /// <summary>
        /// True when this version comes after the given file's version, the numbers compared in
        /// order of significance.
        /// </summary>
        public bool IsNewer(FileVersionInfo ver)
        {
            int[] mine = { Major, Minor, Build, Revision };
            int[] theirs = { ver.FileMajorPart, ver.FileMinorPart, ver.FileBuildPart, ver.FilePrivatePart };
            for (int i = 0; i < mine.Length; i++)
            {
                if (mine[i] != theirs[i])
                {
                    return mine[i] > theirs[i];
                }
            }
            return false;
        }
    }
}
