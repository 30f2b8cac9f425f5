/*
 * A label item holding one text, set by the constructor without a notice; the setter stores a new
 * text and calls OnPropertyChanged for Text.
 */
namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// A label item that shows a text.
    /// </summary>
    public class TextReflectedItem : ReflectedLabelBase
    {
        private string m_text;

        public TextReflectedItem(string text)
        {
            m_text = text;
        }

        public virtual string Text
        {
            get
            {
                return m_text;
            }
            set
            {
                // String != compares contents, so equal text raises nothing, while null against
                // any text counts as a change.
                if (m_text != value)
                {
                    m_text = value;
                    OnPropertyChanged("Text");
                }
            }
        }
    }
}
