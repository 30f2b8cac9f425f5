namespace Velmelia.Interop.Persona.Data
{
    public class TopicModel : EntryModel
    {
        string m_label;

        public TopicModel()
        {
        }

        public virtual string Label
        {
            get
            {
                return m_label;
            }

            set
            {
                // This is an ordinal string comparison, so a change in case alone still counts as
                // a change. Assigning null over null raises nothing.
                if (m_label != value)
                {
                    m_label = value;
                    OnPropertyChanged("Label");
                }
            }
        }
    }
}
