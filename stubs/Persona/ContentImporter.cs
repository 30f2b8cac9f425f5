// Stands in for the native engine: its importer of content files (brushes, assets, styles,
// palettes, macros). The engine is not here, so nothing is read or added; the files given are
// kept, in the order given, and read back.
using System.Collections.Generic;

namespace Velmelia.Interop.Persona
{
    public static class ContentImporter
    {
        private static readonly List<string> s_filesGiven = new List<string>();

        /// <summary>
        /// The files handed to ImportFiles, in the order given.
        /// </summary>
        public static IReadOnlyList<string> FilesGiven
        {
            get { return s_filesGiven; }
        }

        /// <summary>
        /// Imports the files as one batch.
        /// </summary>
        public static void ImportFiles(IEnumerable<string> filePaths)
        {
            s_filesGiven.AddRange(filePaths);
        }
    }
}
