using Velmelia.Affinity.UI.Dialogs;

namespace Velmelia.Affinity.UI.Studio.Index
{
    /// <summary>
    /// Base of the index page's topic dialogs: the view model given to it is its data context, and
    /// the dialog is accepted only when the view model's values pass its checks.
    /// </summary>
    public class IndexDialog : AffinityDialog
    {
        public IndexTopicDialogViewModel ViewModel
        {
            get { return DataContext as IndexTopicDialogViewModel; }
            set { DataContext = value; }
        }

        protected override bool Validate()
        {
            // A dialog without a view model has nothing to check.
            return ViewModel == null || ViewModel.Validate();
        }
    }
}
