namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// A context bar item that only shows text; the context bar keeps a label together with the
    /// item after it.
    /// </summary>
    public class LabelContextBarItem : ContextBarItem
    {
        private string m_text;

        public LabelContextBarItem()
        {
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
    }
}
