// Stands in for the native engine: the half of the resize canvas dialog that reads the current
// document's size in pixels, resolution, units and size limits from the engine, and has the
// engine resize the canvas. The engine is not here: no document is read, so the dialog opens on no pixels at the
// default resolution in pixels, with the smallest canvas of one pixel and no largest, and a resize
// reaches no document.

namespace Velmelia.Interop.Persona.Data
{
    public partial class ResizeCanvasDataSource
    {
        /// <summary>
        /// Fills the original width, height (pixels), resolution and the size limits; returns the
        /// document's units.
        /// </summary>
        Kernel.UnitValue.UnitType ReadDocument()
        {
            m_originalWidth = 0;
            m_originalHeight = 0;
            m_originalDpi = Units.UnitValueConverter.DefaultDpi;
            m_minDocumentSize = new Units.UnitValue(1, Units.UnitType.Pixel);
            return Kernel.UnitValue.UnitType.Pixels;
        }

        void ResizeCanvas(double width, double height, SpatialAnchorType anchor)
        {
        }
    }
}
