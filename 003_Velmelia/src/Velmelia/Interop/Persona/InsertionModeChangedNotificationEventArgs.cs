/*
 * Notification arguments that carry a document, extended by a subclass that also reports the
 * insertion mode after a change. Both values are read-only properties over private fields.
 */
namespace Velmelia.Interop.Persona
{
    public class DocumentNotificationArgs : NotificationArgsBase
    {
        private Document m_document;

        public Document Document
        {
            get
            {
                return this.m_document;
            }
        }
    }
    /// <summary>
    /// Adds the insertion mode on top of the document inherited from DocumentNotificationArgs.
    /// </summary>
    public class InsertionModeChangedNotificationEventArgs : DocumentNotificationArgs
    {
        private InsertionMode m_insertionMode;

        public InsertionMode InsertionMode
        {
            get
            {
                return this.m_insertionMode;
            }
        }
    }
}
