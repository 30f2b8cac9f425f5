using System.Collections.Generic;
using System.Linq;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// The file types that the open and import dialogs offer. The program's own documents are
    /// those of the application's extension; the formats that the engine reads are the engine's
    /// and are not listed here, so a list without entries lets every file be picked.
    /// </summary>
    public static class FileTypes
    {
        /// <summary>
        /// Which kinds of file a filter text includes.
        /// </summary>
        public class Filter
        {
            public bool includeImportableContent;

            public void Clear()
            {
                includeImportableContent = false;
            }
        }

        /// <summary>
        /// The extensions of the program's own documents (".afpub").
        /// </summary>
        public static List<string> Documents => new List<string> { "." + Application.Current.ApplicationExtension };

        /// <summary>
        /// The extension of the books, which gather documents as chapters.
        /// </summary>
        public static List<string> Books => new List<string> { ".afbook" };

        /// <summary>
        /// Every extension the program opens.
        /// </summary>
        public static List<string> All => Documents;

        /// <summary>
        /// The raster image extensions: the engine's, so none are listed.
        /// </summary>
        public static List<string> GetRaster(bool includeAll)
        {
            return new List<string>();
        }

        /// <summary>
        /// Every extension the program opens, the engine's formats included when asked: those are
        /// the engine's, so the program's own documents are listed.
        /// </summary>
        public static List<string> GetAll(bool includeAll)
        {
            return All;
        }

        /// <summary>
        /// The raster and raw camera image extensions: the engine's, so none are listed.
        /// </summary>
        public static List<string> GetRasterAndRaw(bool includeAll)
        {
            return new List<string>();
        }

        // The formats that the engine reads and imports (text to place, FITS images, brushes,
        // palettes, assets, styles, macros and fonts): the engine's, so none are listed.
        public static List<string> Text => new List<string>();

        public static List<string> FITS => new List<string>();

        public static List<string> Brushes => new List<string>();

        public static List<string> Palettes => new List<string>();

        public static List<string> Assets => new List<string>();

        public static List<string> Styles => new List<string>();

        public static List<string> Macros => new List<string>();

        public static List<string> AffinityFont => new List<string>();

        /// <summary>
        /// One filter entry of the given extensions; with none, every file.
        /// </summary>
        public static string GetFilterText(List<string> extensions)
        {
            return GetFilterText(null, extensions);
        }

        /// <summary>
        /// One filter entry of the given extensions, shown as the description (as the patterns
        /// when there is none); with no extensions, every file.
        /// </summary>
        public static string GetFilterText(string description, List<string> extensions)
        {
            if (extensions == null || extensions.Count == 0)
            {
                return "*.*|*.*";
            }
            string patterns = string.Join(";", extensions.Select(extension => "*." + extension.TrimStart('*', '.')));
            return (string.IsNullOrEmpty(description) ? patterns : description) + "|" + patterns;
        }

        /// <summary>
        /// The filter text of what the filter includes, with the entry to select (1-based). The
        /// program's documents come first; importable content is the engine's and adds no entry.
        /// </summary>
        public static string GetFilterText(Filter filter, ref int selectedFilterIndex)
        {
            selectedFilterIndex = 1;
            return GetFilterText(Documents) + "|*.*|*.*";
        }
    }
}
