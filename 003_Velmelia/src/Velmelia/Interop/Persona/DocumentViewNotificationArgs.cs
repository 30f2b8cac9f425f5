/*
 * Adds the document a view notification refers to, exposed read-only on top of the view
 * notification base.
 */
namespace Velmelia.Interop.Persona
{
    public class DocumentViewNotificationArgs : ViewNotificationBase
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
}
