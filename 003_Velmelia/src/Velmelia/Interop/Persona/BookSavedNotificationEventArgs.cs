/*
 * Notification event arguments that expose a read-only Path backed by m_path.
 */
namespace Velmelia.Interop.Persona
{
    public class BookSavedNotificationEventArgs : NotificationEventArgsBase
    {
        private string m_path;

        public string Path
        {
            get { return m_path; }
        }
    }
}
