using System;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Event data naming a document view, such as the view that has become current.
    /// </summary>
    public class DocumentViewEventArgs : EventArgs
    {
        private readonly IDocumentView m_documentView;

        public DocumentViewEventArgs(IDocumentView documentView)
        {
            m_documentView = documentView;
        }

        /// <summary>
        /// The view the event is about; null when there is none, for instance when the last view has closed.
        /// </summary>
        public IDocumentView DocumentView => m_documentView;
    }
}
