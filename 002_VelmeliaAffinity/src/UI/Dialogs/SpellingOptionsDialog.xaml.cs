using System.Windows.Input;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// The spelling check of the text being edited: it shows the word that the text tool is
    /// checking. The panel service runs Find Next each time it shows the dialog.
    /// </summary>
    public partial class SpellingOptionsDialog : AffinityDialog
    {
        public SpellingOptionsDialog()
        {
            FindNextCommand = new DelegateCommand(OnFindNext);
            InitializeComponent();
        }

        /// <summary>
        /// Shows the word that the current tool is checking in the current view; with no tool or
        /// no view the word is empty.
        /// </summary>
        public ICommand FindNextCommand { get; }

        private void OnFindNext(object parameter)
        {
            Tool tool = Tool.Current;
            IDocumentView view = Velmelia.Interop.Persona.Application.GetCurrentView();
            WordText.Text = tool != null && view != null ? tool.GetCurrentWord(view) : string.Empty;
        }
    }
}
