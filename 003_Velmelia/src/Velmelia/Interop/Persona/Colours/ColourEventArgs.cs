/*
 * Carries one Colour as event data: the constructor stores the reference it is given, and the
 * read-only Colour property hands back that same object to handlers.
 */
using System;
using Velmelia.Interop.Persona.Colours;

namespace Velmelia.Interop.Persona.Colours
{
    public class ColourEventArgs : EventArgs
    {
        /// <summary>
        /// Parameter constructor
        /// </summary>
        public ColourEventArgs(Colour colour)
        {
            m_colour = colour;
        }

        /// <summary>
        /// Colour
        /// </summary>
        public Colour Colour
        {
            get
            {
                return m_colour;
            }
        }

        //======================================
        // Local members
        //======================================
        private Colour m_colour;
    }
}
