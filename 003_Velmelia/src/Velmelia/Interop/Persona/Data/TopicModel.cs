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

        /// <summary>
        /// A copy of this model for the same engine topic, with the same label and parent, so a
        /// command can be handed the topic without holding on to the tree's own model.
        /// </summary>
        public unsafe TopicModel Clone()
        {
            TopicModel clone = new TopicModel();
            clone.m_topic.op_Assign(m_topic.GetPointer());
            clone.Label = Label;
            clone.Parent = Parent;
            return clone;
        }

        /// <summary>
        /// The label after the labels of the topics above it, outermost first, each followed by
        /// NameSeparator: "Animals: Dogs: Terriers" for Terriers under Dogs under Animals. A topic
        /// at the top gives its label alone.
        /// </summary>
        public string GetNameWithParents()
        {
            string name = Label;
            for (TopicModel parent = Parent as TopicModel; parent != null; parent = parent.Parent as TopicModel)
            {
                name = parent.Label + NameSeparator + name;
            }
            return name;
        }

        /// <summary>
        /// What stands between a parent topic's label and its sub-topic's in a full topic name.
        /// </summary>
        public const string NameSeparator = ": ";
    }
}
