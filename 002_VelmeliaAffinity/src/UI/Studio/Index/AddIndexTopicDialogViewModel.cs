namespace Velmelia.Affinity.UI.Studio.Index
{
    /// <summary>
    /// View model of the dialog that adds a topic to the document's index, under the typed or
    /// chosen parent (none for a top-level topic).
    /// </summary>
    public class AddIndexTopicDialogViewModel : IndexTopicDialogViewModel
    {
        public AddIndexTopicDialogViewModel(Velmelia.Interop.Persona.Services.IServiceProvider provider) : base(provider)
        {
            AddMode = true;
        }

        public override void Commit()
        {
            AddTopic(TopicName, ParentTopicName, SelectedParent, SortBy, CrossReferenceName, CrossReference);
        }
    }
}
