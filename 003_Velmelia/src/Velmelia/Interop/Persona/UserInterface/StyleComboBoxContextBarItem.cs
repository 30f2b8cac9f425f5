namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// A combo box of the document's text styles.
    /// </summary>
    public class StyleComboBoxContextBarItem : ComboBoxContextBarItem
    {
        public StyleComboBoxContextBarItem() : base()
        {
        }
    }
}
