using System;
using System.Threading.Tasks;
using System.Web;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Microsoft.Toolkit.Win32.UI.Controls.Interop.WinRT;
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

            // The editor is the script editor page of the program's resources; a script read
            // again from the library is handed to it again.
            m_webView = new WebView { Focusable = true };
            m_webView.NavigationCompleted += WebView_NavigationCompleted;
            m_webView.ScriptNotify += (sender, e) => Document.MarkDirty();
            Child = m_webView;
            document.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(ScriptDocument.Text))
                    _ = ShowScriptAsync();
            };
            try
            {
                m_webView.Navigate(Application.Current.ResourcesDirectory + "/Ace/js-editor.html");
            }
            catch (InvalidOperationException exception)
            {
                MessageBox.Show(exception.Message, Document.DisplayName, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        public ScriptDocument Document { get; }

        /// <summary>
        /// Once the editor page is in, it is handed the script, and each edit in it tells the
        /// page's host, so the document is marked dirty.
        /// </summary>
        private async void WebView_NavigationCompleted(object sender, WebViewControlNavigationCompletedEventArgs e)
        {
            if (!e.IsSuccess)
                return;
            await ShowScriptAsync();
            await InvokeEditorAsync("editor.session.on('change', function() { if (!window.hostSetsValue) window.external.notify('change'); });");
        }

        /// <summary>
        /// Hands the script to the editor; that change is not an edit.
        /// </summary>
        private Task ShowScriptAsync()
        {
            return InvokeEditorAsync("window.hostSetsValue = true; editor.setValue(" + HttpUtility.JavaScriptStringEncode(Document.Text, true) + ", -1); window.hostSetsValue = false;");
        }

        /// <summary>
        /// Runs the script in the editor page and answers its result; null, after saying why,
        /// when the page can't run it.
        /// </summary>
        private async Task<string> InvokeEditorAsync(string script)
        {
            try
            {
                return await m_webView.InvokeScriptAsync("eval", script);
            }
            catch (InvalidOperationException exception)
            {
                MessageBox.Show(exception.Message, Document.DisplayName, MessageBoxButton.OK, MessageBoxImage.Warning);
                return null;
            }
        }

        /// <summary>
        /// Raised when a save put the script under a new library entry, so its LeafUid changed.
        /// </summary>
        public event EventHandler SavedAsNewScript;

        /// <summary>
        /// Hands the script as the editor holds it to the document, and the document to the
        /// engine to save. False when nothing was saved (the editor could not give the script, or
        /// the engine did not save it), and the tab then stays as it was.
        /// </summary>
        public async Task<bool> SaveAsync()
        {
            string text = await InvokeEditorAsync("editor.getValue();");
            if (text == null)
                return false;
            Document.Text = text;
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
