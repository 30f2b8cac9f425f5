// Stands in for the native engine: the half of the swatch palette's data source that reads the
// shown palette's swatches, asks the engine whether the shown palette takes new swatches, hands it the selection's fill and line
// colours to add as swatches or as global colours, and hands it the swatches and fills dropped on
// the palette. The engine is not here: there is no palette shown and no selection, so nothing can
// be added or moved.
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    public partial class SwatchPaletteDataSource
    {
        /// <summary>
        /// The engine puts the shown palette's swatches in the palette; none is shown.
        /// </summary>
        void ReadSwatches(SwatchPalette palette)
        {
        }

        /// <summary>
        /// The engine tells whether the shown palette is one the user may add to; none is shown.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool CanAddToPalette()
        {
            return false;
        }

        /// <summary>
        /// The engine adds the selection's fill, line or both to the palette as swatches.
        /// </summary>
        public void AddSelectionWithFill([MarshalAs(UnmanagedType.U1)] bool fill, [MarshalAs(UnmanagedType.U1)] bool line)
        {
        }

        /// <summary>
        /// The engine adds the selection's fill, line or both to the palette as global colours.
        /// </summary>
        public void AddSelectionToGlobalWithFill([MarshalAs(UnmanagedType.U1)] bool fill, [MarshalAs(UnmanagedType.U1)] bool line)
        {
        }

        /// <summary>
        /// The engine moves the swatch of the palette to before or after the target swatch.
        /// </summary>
        public void Drop(SwatchPaletteItem target, SwatchPaletteItem swatch, [MarshalAs(UnmanagedType.U1)] bool before)
        {
        }

        /// <summary>
        /// The engine adds the fill to the palette as a swatch, before or after the target swatch.
        /// </summary>
        public void Drop(SwatchPaletteItem target, FillDataSource fill, [MarshalAs(UnmanagedType.U1)] bool before)
        {
        }
    }
}
