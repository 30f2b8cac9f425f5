// Stands in for the native engine: the half of the resize document dialog that reads the current
// document's size in pixels, resolution and units from the engine, and has the engine resize the
// document. The engine is not here: no document is read, so the dialog opens on no pixels at the default resolution in
// pixels, and a resize reaches no document.

namespace Velmelia.Interop.Persona.Data
{
    public partial class ResizeDocumentDataSource
    {
        /// <summary>
        /// Fills the original width, height (pixels) and resolution; returns the document's units.
        /// </summary>
        Kernel.UnitValue.UnitType ReadDocument()
        {
            m_originalWidth = 0;
            m_originalHeight = 0;
            m_originalDpi = Units.UnitValueConverter.DefaultDpi;
            return Kernel.UnitValue.UnitType.Pixels;
        }

        void ResizeDocument(double width, double height, double dpi, bool resample, ResamplerType resampleType)
        {
        }
    }
}
