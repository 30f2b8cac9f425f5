namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// A combo box of the styles of a font family.
    /// </summary>
    public class FontStyleComboBoxContextBarItem : ComboBoxContextBarItem
    {
        /// <summary>
        /// True when the list offers only the styles that the family supports.
        /// </summary>
        protected readonly bool m_supportedStylesOnly;

        public FontStyleComboBoxContextBarItem(bool supportedStylesOnly)
        {
            m_supportedStylesOnly = supportedStylesOnly;
        }
    }
}
