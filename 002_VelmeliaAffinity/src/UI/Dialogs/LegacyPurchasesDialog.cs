using System;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// The window of the legacy purchases view, which it hosts as its content. A pack handed over to
    /// be highlighted for uninstallation is highlighted by the view once its tree is loaded; the
    /// view then clears it.
    /// </summary>
    public class LegacyPurchasesDialog : AffinityDialog
    {
        private readonly LegacyPurchasesView m_view;
        private WebServicesPackUninstallationArgs m_packToHighlightForUninstallation;

        public LegacyPurchasesDialog()
        {
            m_view = new LegacyPurchasesView(this);
            Content = m_view;
            // The view starts listening for highlight requests once the window has shown it.
            ContentRendered += (sender, e) => m_view.OnDialogShown();
        }

        /// <summary>
        /// Raised when a new pack is handed over to be highlighted.
        /// </summary>
        public event Action PackHighlightedForUninstallation;

        public WebServicesPackUninstallationArgs PackToHighlightForUninstallation
        {
            get { return m_packToHighlightForUninstallation; }
            set
            {
                m_packToHighlightForUninstallation = value;
                if (value != null)
                {
                    PackHighlightedForUninstallation?.Invoke();
                }
            }
        }
    }
}
