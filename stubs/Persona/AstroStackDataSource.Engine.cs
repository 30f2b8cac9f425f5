// Stands in for the native engine: the half of the astro stack data source that needs the
// engine's images. Copying files between groups, building a colour image from the colour-mapped
// stacked layers and measuring the stacked image for an automatic tone stretch all read the
// images, which are not here: nothing can be copied or built, and the stretch values stay as
// they are.

using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    public partial class AstroStackDataSource
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool CanCopyFiles(Tool tool, int group, AstroStackImageType type)
        {
            return false;
        }

        public static void CopyFiles(Tool tool, int group, AstroStackImageType type)
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool CanCreateColourMappedImage(Tool tool)
        {
            return false;
        }

        public static void CreateColourMappedImage(Tool tool)
        {
        }

        /// <summary>
        /// Answers whether the stretch values were measured and set; the stand-in measures none.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool GetAutoStretchValues(Tool tool)
        {
            return false;
        }
    }
}
