using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the export persona's properties page: the reflected items of the
    /// selection's export properties that the page's context menu shows. It follows the selection
    /// only while its notifications are installed, which the page does while it is visible.
    /// </summary>
    public partial class ExportPropertiesDataSource : DataSource
    {
        private readonly ReflectedDictionary m_menuReflecteds = new ReflectedDictionary();

        private bool m_installed;

        public ExportPropertiesDataSource()
        {
        }

        /// <summary>
        /// The items of the page's context menu, by their unique id.
        /// </summary>
        public ReflectedDictionary MenuReflecteds
        {
            get { return m_menuReflecteds; }
        }

        /// <summary>
        /// Follows the selection and its attributes while installed; installing brings the items
        /// up to date at once. Installing twice or removing twice changes nothing.
        /// </summary>
        public void InstallNotifications([MarshalAs(UnmanagedType.U1)] bool install)
        {
            if (m_installed == install)
            {
                return;
            }

            InteropService interopService = GetService<InteropService>();
            if (interopService != null)
            {
                if (install)
                {
                    interopService.NewSelectionNotification += OnNewSelectionNotification;
                    interopService.NodesAttributesChangedNotification += OnNodesAttributesChangedNotification;
                }
                else
                {
                    interopService.NewSelectionNotification -= OnNewSelectionNotification;
                    interopService.NodesAttributesChangedNotification -= OnNodesAttributesChangedNotification;
                }
            }
            m_installed = install;

            if (install)
            {
                UpdateReflecteds();
            }
        }

        private void OnNewSelectionNotification(object sender, NewSelectionNotificationEventArgs e)
        {
            UpdateReflecteds();
        }

        private void OnNodesAttributesChangedNotification(object sender, NodesAttributesChangedNotificationEventArgs e)
        {
            UpdateReflecteds();
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                InstallNotifications(false);
            }
            base.Dispose(disposing);
        }
    }
}
