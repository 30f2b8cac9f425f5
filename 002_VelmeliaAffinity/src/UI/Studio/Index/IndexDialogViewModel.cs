namespace Velmelia.Affinity.UI.Studio.Index
{
    /// <summary>
    /// Base of the index dialogs' view models: the topic being named, the topic chosen from the
    /// suggestions, and the parent it goes under, typed or chosen. Each setter raises a
    /// notification only when the value actually changes.
    /// </summary>
    public class IndexDialogViewModel : Velmelia.Interop.Persona.Data.IndexDialogDataSource
    {
        private string topicName;
        public string TopicName
        {
            get { return topicName; }
            set { if (topicName != value) { topicName = value; OnPropertyChanged(nameof(TopicName)); } }
        }

        private Velmelia.Interop.Persona.Data.TopicModel selectedTopic;
        public Velmelia.Interop.Persona.Data.TopicModel SelectedTopic
        {
            get { return selectedTopic; }
            set { if (selectedTopic != value) { selectedTopic = value; OnPropertyChanged(nameof(SelectedTopic)); } }
        }

        private string parentTopicName;
        public string ParentTopicName
        {
            get { return parentTopicName; }
            set { if (parentTopicName != value) { parentTopicName = value; OnPropertyChanged(nameof(ParentTopicName)); } }
        }

        private Velmelia.Interop.Persona.Data.TopicModel selectedParent;
        public Velmelia.Interop.Persona.Data.TopicModel SelectedParent
        {
            get { return selectedParent; }
            set { if (selectedParent != value) { selectedParent = value; OnPropertyChanged(nameof(SelectedParent)); } }
        }

        /// <summary>
        /// The document's index topics, offered for the typed topic, parent and cross reference
        /// names.
        /// </summary>
        public TopicSuggestions Suggestions { get; }

        public IndexDialogViewModel(Velmelia.Interop.Persona.Services.IServiceProvider provider) : base(provider)
        {
            Suggestions = new TopicSuggestions() { Topics = GetIndexTopics() };
        }
    }
}
