using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Studio.Index
{
    /// <summary>
    /// View model of the dialog that edits a topic of the document's index: it opens on the
    /// topic's label, parent and sort text, and the edit is applied to the topic on commit.
    /// </summary>
    public class EditIndexTopicDialogViewModel : IndexTopicDialogViewModel
    {
        private readonly TopicModel topic;

        public EditIndexTopicDialogViewModel(Velmelia.Interop.Persona.Services.IServiceProvider provider, TopicModel topic) : base(provider)
        {
            this.topic = topic;
            AddMode = false;
            TopicName = topic.Label;
            SelectedTopic = topic;
            SelectedParent = topic.Parent as TopicModel;
            ParentTopicName = SelectedParent?.GetNameWithParents();
            SortBy = GetTopicSortBy(topic);
        }

        public override void Commit()
        {
            EditTopic(topic, TopicName, ParentTopicName, SelectedParent, SortBy, CrossReferenceName, CrossReference);
        }
    }
}
