using System.ComponentModel;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// The histogram of a document changed; Document is the document it belongs to.
    /// </summary>
    public class DocumentHistogramChangedNotificationEventArgs : HandledEventArgs
    {
        private Document m_document;

        public Document Document => m_document;
    }

    /// <summary>
    /// The histogram of what lies behind the selection in a document changed.
    /// </summary>
    public class DocumentBehindHistogramChangedNotificationEventArgs : HandledEventArgs
    {
        private Document m_document;

        public Document Document => m_document;
    }
}
