// Stands in for the native engine: its importer of content files (brushes, assets, styles,
// palettes, macros). The engine is not here, so nothing is read or added.
using System.Collections.Generic;

namespace Velmelia.Interop.Persona
{
    public static class ContentImporter
    {
        /// <summary>
        /// Imports the files as one batch.
        /// </summary>
        public static void ImportFiles(IEnumerable<string> filePaths)
        {
        }
    }
}
