using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Studio.Index
{
    /// <summary>
    /// View model of the dialog that gives a topic of the document's index a cross reference to
    /// another topic, typed or chosen.
    /// </summary>
    public class AddIndexCrossReferenceDialogViewModel : IndexTopicDialogViewModel
    {
        private readonly TopicModel topic;

        public AddIndexCrossReferenceDialogViewModel(Velmelia.Interop.Persona.Services.IServiceProvider provider, TopicModel topic) : base(provider)
        {
            this.topic = topic;
            AddMode = true;
            TopicName = topic.GetNameWithParents();
            SelectedTopic = topic;
        }

        public override void Commit()
        {
            AddCrossReference(topic, CrossReferenceName, CrossReference);
        }
    }
}
