using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Velmelia.Affinity.Services;
using Velmelia.Affinity.UI.Controls;
using Velmelia.Interop.Persona.Data;
using DelegateCommand = Velmelia.Interop.Persona.Commands.DelegateCommand;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// One open script on the script editor page: the content of its tab. The editor itself is the
    /// code view; the script is the engine's document, which the tab saves through.
    /// </summary>
    public class ScriptEditorTab : Border
    {
        private CodeView m_codeView;
        private DispatcherOperation m_pendingEditorFocus;

        public ScriptEditorTab(ScriptDocument document)
        {
            Document = document;
            DataContext = document;

            // The code view is handed the script, and each edit in it marks the document dirty; a
            // script read again from the library is handed to it again.
            m_codeView = new CodeView { Focusable = true, Code = document.Text, EditorChangedCommand = new DelegateCommand(param => Document.MarkDirty()) };
            Child = m_codeView;
            document.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(ScriptDocument.Text))
                    m_codeView.Code = Document.Text;
            };
        }

        public ScriptDocument Document { get; }

        /// <summary>
        /// Raised when a save put the script under a new library entry, so its LeafUid changed.
        /// </summary>
        public event EventHandler SavedAsNewScript;

        /// <summary>
        /// Hands the script as the editor holds it to the document, and the document to the
        /// engine to save. False when the engine did not save it, and the tab then stays as it was.
        /// </summary>
        public async Task<bool> SaveAsync()
        {
            await m_codeView.SyncFromEditor();
            Document.Text = m_codeView.Code;
            uint leafUid = Document.LeafUid;
            bool saved = Document.Save();
            if (saved && Document.LeafUid != leafUid)
                SavedAsNewScript?.Invoke(this, EventArgs.Empty);
            return saved;
        }

        /// <summary>
        /// Asks the script advisor about the script and shows its answer, or why it gave none.
        /// </summary>
        public async Task CheckWithAdvisorAsync()
        {
            string advice;
            try
            {
                advice = await ScriptAdvisor.CheckScriptAsync(Document);
            }
            catch (InvalidOperationException exception)
            {
                MessageBox.Show(exception.Message, Document.DisplayName, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            MessageBox.Show(advice, Document.DisplayName, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// Releases the code view's web view; the tab shows nothing after this.
        /// </summary>
        public void DisposeWebView()
        {
            CancelPendingEditorFocus();
            if (m_codeView == null)
                return;

            Child = null;
            m_codeView.webView.Dispose();
            m_codeView = null;
        }

        /// <summary>
        /// Gives the editor the keyboard focus once the tab is shown. Deferred, because a tab that
        /// has just been selected is not in the visual tree yet.
        /// </summary>
        public void FocusEditor()
        {
            CancelPendingEditorFocus();
            m_pendingEditorFocus = Dispatcher.BeginInvoke(DispatcherPriority.Input, new Action(() =>
            {
                m_pendingEditorFocus = null;
                m_codeView?.webView.Focus();
            }));
        }

        /// <summary>
        /// Drops a focus that FocusEditor deferred and that has not happened yet.
        /// </summary>
        public void CancelPendingEditorFocus()
        {
            m_pendingEditorFocus?.Abort();
            m_pendingEditorFocus = null;
        }
    }
}
