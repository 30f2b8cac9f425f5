// Stands in for the native engine: one item of a brush gallery, which wraps the engine's gallery
// entry for a brush. The engine is not here: the item keeps the brush and index it is given, and
// has no identifier of its own and no modification to report.

using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    public class BrushGalleryItem : IBrushGalleryItem
    {
        public int UID
        {
            get { return 0; }
        }

        public int Index { get; set; }

        public bool IsModified
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return false; }
        }

        /// <summary>
        /// Whether the gallery shows the brush's name with it; the engine's gallery entry would
        /// say, and the stand-in has none.
        /// </summary>
        public bool ShowName
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return false; }
        }

        public IRasterBrushDataSource Brush { get; set; }
    }
}
