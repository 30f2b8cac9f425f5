using Velmelia.Interop.Persona.Colours;

namespace Velmelia.Interop.Persona
{
    namespace UserInterface
    {
        /// <summary>
        /// Defines the Gradient Node fill popup colour item
        /// </summary>
        public partial class GradientNodeFillPopupContextBarItem : Persona.UserInterface.ColourContextBarItem
        {
            /// <summary>
            /// Constructs a GradientNodeFillPopupContextBarItem with the specified text and colour.
            /// </summary>
            /// <param name="text">Text description.</param>
            /// <param name="colour">Colour data.</param>
            public GradientNodeFillPopupContextBarItem(string text, Colour colour) :
                base(text, colour)
            {
            }
        }
    }
}
