/*
 * A context bar check box with a label text and a checked state, where each setter stores only a
 * changed value before calling OnPropertyChanged.
 */
namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// A context bar check box.
    /// </summary>
    public class CheckboxContextBarItem : ContextBarItem
    {
        private string m_text;
        private bool m_isChecked;

        public CheckboxContextBarItem()
        {
        }

        public CheckboxContextBarItem(string text)
        {
            m_text = text;
        }

        public virtual string Text
        {
            get { return m_text; }
            set
            {
                if (m_text != value)
                {
                    m_text = value;
                    OnPropertyChanged("Text");
                }
            }
        }

        public virtual bool IsChecked
        {
            get { return m_isChecked; }
            set
            {
                if (m_isChecked != value)
                {
                    m_isChecked = value;
                    // The hook runs before the change notice, so an override acts on the new state
                    // before listeners hear of it; it does nothing here.
                    OnIsCheckedChanged();
                    OnPropertyChanged("IsChecked");
                }
            }
        }

        protected virtual void OnIsCheckedChanged()
        {
        }
    }
}
