using System;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Event data that carries a colour, such as the colour picker's new colour.
    /// </summary>
    public class PersonaColourEventArgs : EventArgs
    {
        public PersonaColourEventArgs(PersonaColour colour)
        {
            Colour = colour;
        }

        public PersonaColour Colour { get; }
    }
}
