/*
 * A combo box context bar item that adds nothing to its base apart from a public constructor.
 */
namespace Velmelia.Interop.Persona.UserInterface {
    internal class TransparencyTypeComboBox : ComboBoxContextBarItem {
        public TransparencyTypeComboBox() {
        }
    }
}
