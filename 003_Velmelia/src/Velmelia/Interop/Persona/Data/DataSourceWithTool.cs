using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// A data source that also follows the tool of the current view and tells its subclass when it changes.
    /// </summary>
    public abstract class DataSourceWithTool : DataSource
    {
        private INotificationService m_notificationService;

        protected DataSourceWithTool()
            : this(null)
        {
        }

        protected DataSourceWithTool(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
            m_notificationService = GetService<INotificationService>();
            if (m_notificationService != null)
                m_notificationService.CurrentViewToolChanged += NotificationService_CurrentViewToolChanged;
        }

        /// <summary>
        /// The document of the current view, or null when no document is open.
        /// </summary>
        public Document Document
        {
            get
            {
                IDocumentViewService documentViewService = GetService<IDocumentViewService>();
                return documentViewService != null ? documentViewService.CurrentDocument : null;
            }
        }

        /// <summary>
        /// Called when the tool of the current view changes.
        /// </summary>
        protected virtual void OnToolChanged()
        {
        }

        private void NotificationService_CurrentViewToolChanged(object sender, DocumentViewEventArgs e)
        {
            OnToolChanged();
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing && m_notificationService != null)
            {
                m_notificationService.CurrentViewToolChanged -= NotificationService_CurrentViewToolChanged;
                m_notificationService = null;
            }
            base.Dispose(disposing);
        }
    }
}
