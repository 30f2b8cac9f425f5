/*
 * Event data carrying one HSL colour, which is set by the constructor and read-only to handlers.
 */
using System;
using Velmelia.Interop.Persona.Colours;

namespace Velmelia.Affinity.UI.Controls
{
    public class ColourChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Only the constructor assigns this, because the setter is private.
        /// </summary>
        public ColourHSL Colour { get; private set; }

        public ColourChangedEventArgs ( ColourHSL colour )
        {
            this.Colour = colour;
        }
    }
}
