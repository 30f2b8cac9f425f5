using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Microsoft.Toolkit.Wpf.UI.Controls;
using Velmelia.Affinity.Services;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// One open script on the script editor page: the content of its tab. The editor itself is a
    /// web view; the script is the engine's document, which the tab saves through.
    /// </summary>
    public class ScriptEditorTab : Border
    {
        private WebView m_webView;
        private DispatcherOperation m_pendingEditorFocus;

        public ScriptEditorTab(ScriptDocument document)
        {
            Document = document;
            DataContext = document;

            m_webView = new WebView { Focusable = true };
            Child = m_webView;
        }

        public ScriptDocument Document { get; }

        /// <summary>
        /// Raised when a save put the script under a new library entry, so its LeafUid changed.
        /// </summary>
        public event EventHandler SavedAsNewScript;

        /// <summary>
        /// Hands the document to the engine to save. False when nothing was saved, and the tab
        /// then stays as it was.
        /// </summary>
        public Task<bool> SaveAsync()
        {
            uint leafUid = Document.LeafUid;
            bool saved = Document.Save();
            if (saved && Document.LeafUid != leafUid)
                SavedAsNewScript?.Invoke(this, EventArgs.Empty);
            return Task.FromResult(saved);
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
        /// Releases the web view; the tab shows nothing after this.
        /// </summary>
        public void DisposeWebView()
        {
            CancelPendingEditorFocus();
            if (m_webView == null)
                return;

            Child = null;
            m_webView.Dispose();
            m_webView = null;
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
                m_webView?.Focus();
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
