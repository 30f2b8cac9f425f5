// Stands in for the native engine: the part of ManagedFont that the engine fills from the native
// font.
using System.Runtime.InteropServices;
using Kernel;

namespace Velmelia.Interop.Persona.UserInterface
{
    public partial class ManagedFont
    {
        /// <summary>
        /// Keeps the native font and whether the application is missing it.
        /// </summary>
        public unsafe ManagedFont(Font* font, [MarshalAs(UnmanagedType.U1)] bool isMissing)
        {
            m_pFont = font;
            m_isMissing = isMissing;
        }

        /// <summary>
        /// The kind of the font once known. The engine reads it from the font's tables; the
        /// stand-in has none to read, so it stays unknown (null).
        /// </summary>
        public FontType? Type
        {
            get { return m_type; }
        }
    }
}
