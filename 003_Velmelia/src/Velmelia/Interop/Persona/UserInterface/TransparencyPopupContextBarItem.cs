/*
 * Reuses the fill popup context bar item unchanged, except that it reports the transparency colour
 * context.
 */
using Velmelia.Interop.Persona.ColourToys.Internal;

namespace Velmelia.Interop.Persona.UserInterface {
    public class TransparencyPopupContextBarItem : FillPopupContextBarItem {
        public TransparencyPopupContextBarItem() {
        }

        public override ColourContext Context => ColourContext.Transparency;
    }
}
