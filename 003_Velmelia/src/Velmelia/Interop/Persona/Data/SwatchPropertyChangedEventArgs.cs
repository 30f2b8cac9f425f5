/*
 * Event arguments naming the palette type and palette title that a swatch property change
 * concerns; both are set only by a constructor and exposed read-only.
 */
using System;

namespace Velmelia.Interop.Persona.Data
{
    public class SwatchPropertyChangedEventArgs : EventArgs
    {
        private PaletteType m_paletteType;
        private string m_paletteTitle;

        public SwatchPropertyChangedEventArgs(PaletteType paletteType, string paletteTitle) {
            m_paletteType = paletteType;
            m_paletteTitle = paletteTitle;
        }
        /// <summary>
        /// Defaults to the Application palette type with an empty title rather than null.
        /// </summary>
        public SwatchPropertyChangedEventArgs() {
            m_paletteType = Velmelia.Interop.Persona.Data.PaletteType.Application;
            m_paletteTitle = "";
        }

        public PaletteType PaletteType { get { return m_paletteType; } }
        public string PaletteTitle { get { return m_paletteTitle; } }
    } // eo class SwatchPropertyChangedEventArgs
} // eo namespace Velmelia.Interop.Persona.Data
