/*
 * View model for a dialog that inserts an index mark at the document selection. The constructor
 * asks the base for a topic suggestion and the selection it came from, narrows the leaf
 * suggestions to that name, loads the character styles and picks the "none" style as the default
 * override. The move-to-parent command turns the current topic into the parent so a child can be
 * typed. Commit hands the collected state to InsertIndexMark. The captured selection is owned here
 * and released in Dispose.
 */
using System.Linq;

namespace Velmelia.Affinity.UI.Studio.Index
{
    internal class IndexMarkDialogViewModel : IndexDialogViewModel
    {
        public IndexMarkDialogViewModel(Velmelia.Interop.Persona.Services.IServiceProvider provider) : base(provider)
        {
            // The field is set directly, so no change notification is raised while the view model
            // is still being built.
            leafSuggestions = new TopicLeafSuggestions() 
            { 
                Stemmer = GetDocumentIndexStemmer(), 
                Topics = Suggestions.Topics
            };

            Velmelia.Interop.Persona.DocumentSelection selection;
            // The out parameter returns the selection the suggestion was taken from; it becomes
            // InsertSelection below.
            TopicName = GetTopicSuggestion(out selection);
            leafSuggestions.Filter(TopicName);

            InsertSelection = selection;
            CharacterStyles = GetCharacterStyles();
            // This stays null if no style reports IsNone.
            OverrideStyle = CharacterStyles.FirstOrDefault(s => s.IsNone);
            MoveTopicToParentCommand = new Velmelia.Interop.Persona.Commands.DelegateCommand(OnMoveTopicToParent);
        }

        public System.Windows.Input.ICommand MoveTopicToParentCommand { get; set; }

        void OnMoveTopicToParent(object ob)
        {
            // With no suggestion picked, the typed name becomes the parent; otherwise the picked
            // topic's full name with its parents is used.
            if (SelectedTopic == null)
            {
                ParentTopicName = TopicName;
                SelectedParent = null;
            }
            else
            {
                ParentTopicName = SelectedTopic.GetNameWithParents();
                SelectedParent = SelectedTopic;
            }

            // The leaf is cleared so the user can enter a child topic under the new parent.
            TopicName = string.Empty;
            SelectedTopic = null;
        }

        private TopicLeafSuggestions leafSuggestions;
        public TopicLeafSuggestions LeafSuggestions
        {
            get { return leafSuggestions; }
            set { if (leafSuggestions != value) { leafSuggestions = value; OnPropertyChanged(nameof(LeafSuggestions)); } }
        }

        public Velmelia.Interop.Persona.DocumentSelection InsertSelection { get; internal set; }

        private System.Collections.Generic.IEnumerable<Velmelia.Interop.Persona.Data.ListCharacterStyle> characterStyles;
        public System.Collections.Generic.IEnumerable<Velmelia.Interop.Persona.Data.ListCharacterStyle> CharacterStyles
        {
            get { return characterStyles; }
            set { if (characterStyles != value) { characterStyles = value; OnPropertyChanged(nameof(CharacterStyles)); } }
        }

        private Velmelia.Interop.Persona.Data.ListCharacterStyle overrideStyle;
        public Velmelia.Interop.Persona.Data.ListCharacterStyle OverrideStyle
        {
            get { return overrideStyle; }
            set { if (overrideStyle != value) { overrideStyle = value; OnPropertyChanged(nameof(OverrideStyle)); } }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // Clearing the property after disposing means a second Dispose call skips the
            // selection.
            if (InsertSelection != null)
            {
                InsertSelection.Dispose();
                InsertSelection = null;
            }
        }

        public void Commit()
        {
            // This must run before Dispose, because Dispose releases InsertSelection and sets it
            // to null.
            InsertIndexMark(TopicName, SelectedTopic, ParentTopicName, SelectedParent, OverrideStyle, InsertSelection);
        }
    }
}
