using System;
using System.Globalization;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The astro stack tool's settings, files and stacked images, which the engine keeps for each
    /// tool: each member takes the tool it works on and is carried out by the engine. What the
    /// program decides (a new label's name, the current item after a removal) is worked out here.
    /// </summary>
    public partial class AstroStackDataSource : System.Object
    {
        public AstroStackDataSource() {}

        /// <summary>
        /// Adds a label at the end of the labels, named by its number.
        /// </summary>
        public static void AddFileGroupLabel(Tool tool) => AddFileGroupLabel(tool, (GetNumberOfLabels(tool) + 1).ToString(CultureInfo.CurrentCulture));

        /// <summary>
        /// Removes the files at the given indexes and answers the index of the file to make
        /// current, by the rule of <see cref="CurrentAfterRemoval"/>.
        /// </summary>
        public static int RemoveFiles(Tool tool, int group, AstroStackImageType type, IndexSet indexes)
        {
            RemoveFileEntries(tool, group, type, indexes);
            return CurrentAfterRemoval(indexes, GetFileCount(tool, group, type));
        }

        /// <summary>
        /// Removes the stacked images at the given indexes and answers the index of the one to make
        /// current, by the rule of <see cref="CurrentAfterRemoval"/>.
        /// </summary>
        public static int RemoveStackedImages(Tool tool, IndexSet indexes)
        {
            RemoveStackedImageEntries(tool, indexes);
            return CurrentAfterRemoval(indexes, GetStackedImageCount(tool));
        }

        /// <summary>
        /// The item that now stands where the first removed one stood, or the last one when the
        /// removed items were at the end; 0 when none is left or nothing was removed.
        /// </summary>
        private static int CurrentAfterRemoval(IndexSet removed, int count)
        {
            if (removed == null || removed.Count == 0)
            {
                return 0;
            }
            return Math.Max(0, Math.Min(removed.FirstIndex, count - 1));
        }
    }
}
