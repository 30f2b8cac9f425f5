/*
 * Abstract base for index topic dialogs. It holds the sort key, the cross-reference and the
 * add-mode flag, and raises a change notification when any of them changes. Subclasses supply
 * Commit and may tighten Validate.
 */
namespace Velmelia.Affinity.UI.Studio.Index
{
    public abstract class IndexTopicDialogViewModel : IndexDialogViewModel
    {
        private string sortBy;
        public string SortBy
        {
            get { return sortBy; }
            set { if (sortBy != value) { sortBy = value; OnPropertyChanged(nameof(SortBy)); } }
        }

        private string crossReferenceName;
        public string CrossReferenceName
        {
            get { return crossReferenceName; }
            set { if (crossReferenceName != value) { crossReferenceName = value; OnPropertyChanged(nameof(CrossReferenceName)); } }
        }

        private SuggestionViewModel crossReference = null;
        public SuggestionViewModel CrossReferenceSuggestion
        {
            get { return crossReference; }
            // Picking a suggestion also copies its Source into CrossReference, and clearing the
            // suggestion sets it back to null. CrossReference raises no change notification of its
            // own.
            set { if (crossReference != value) { crossReference = value; CrossReference = crossReference?.Source; OnPropertyChanged(nameof(CrossReferenceSuggestion)); } }
        }

        public Velmelia.Interop.Persona.Data.TopicModel CrossReference { get; protected set; } = null;

        private bool addMode;
        public bool AddMode
        {
            get { return addMode; }
            set { if (addMode != value) { addMode = value; OnPropertyChanged(nameof(AddMode)); } }
        }

        public abstract void Commit();

        /// <summary>
        /// By default every input is accepted.
        /// </summary>
        internal virtual bool Validate() => true;

        public IndexTopicDialogViewModel(Velmelia.Interop.Persona.Services.IServiceProvider provider) : base(provider)
        {
        }
    }
}
