// Stands in for the native engine: the colour palette of a font (the colours of its colour
// glyphs), which the engine reads from the font and keeps. Nothing is held here.
using System;

namespace Velmelia.Interop.Persona
{
    public class FontColourPaletteDataSource : IDisposable
    {
        public void Dispose()
        {
        }
    }
}
