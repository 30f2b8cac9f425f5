/*
 * Adds a placeholder text string to its base item and raises a property-changed notification only
 * when a different string is assigned. The strings are compared by value, not by reference.
 */
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona
{
    public class SearchStringReflectedItem : StringWithPresetMenuReflectedItem
    {
		
        private string m_placeholderText;

        public virtual string PlaceholderText
        {
            get { return m_placeholderText; }
            set {
                if (m_placeholderText != value)
                {
                    m_placeholderText = value;
                    OnPropertyChanged(nameof(PlaceholderText));
                }
            }
        }
    }


}
