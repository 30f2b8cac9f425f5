using System.Windows.Input;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// The spelling check of the text being edited: it shows the word that the text tool is
    /// checking, and changes, ignores or learns it. The panel service runs Find Next each time it
    /// shows the dialog.
    /// </summary>
    public partial class SpellingOptionsDialog : AffinityDialog
    {
        public SpellingOptionsDialog()
        {
            FindNextCommand = new DelegateCommand(OnFindNext);
            // The word replacing the checked one is the one typed when Change is clicked.
            ChangeCommand = new DelegateCommand(parameter => new ReplaceMisspeltWordCommand(ReplacementText.Text).Execute(parameter));
            IgnoreCommand = new ContextIgnoreMisspeltWordCommand();
            LearnCommand = new LearnMisspeltWordCommand();
            InitializeComponent();
        }

        /// <summary>
        /// Shows the word that the current tool is checking in the current view; with no tool or
        /// no view the word is empty.
        /// </summary>
        public ICommand FindNextCommand { get; }

        public ICommand ChangeCommand { get; }

        public SpellingCommand IgnoreCommand { get; }

        public SpellingCommand LearnCommand { get; }

        private void OnFindNext(object parameter)
        {
            WordText.Text = IgnoreCommand.GetCurrentWord();
        }
    }
}
