/*
 * Holds a process-wide list of Document objects behind a single, lazily created instance. The
 * constructors are private and the copy constructor throws, so Instance is the only way to reach
 * the map.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona
{
    public class DocumentMap
    {
        private static DocumentMap m_instance;
        private List<Document> m_documents;
        private DocumentMap(DocumentMap other)
        {
            throw new InvalidOperationException("DocumentMap cannot be copy-constructed");
        }

        private DocumentMap()
        {
            m_documents = new List<Document>();
        }

        public static DocumentMap Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new DocumentMap();
                }
                return m_instance;
            }
        }

        /// <summary>
        /// Returns false when the document is not in the list; List.Remove drops only the first
        /// match.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool RemoveDocument(Document document)
        {
            bool removed = m_documents.Remove(document);
            // Keeps this map reachable until the removal has finished.
            System.GC.KeepAlive(this);
            return removed;
        }

        /// <summary>
        /// Returns the live list rather than a copy, so changes made by the caller alter the map
        /// itself.
        /// </summary>
        public List<Document> GetAllDocuments()
        {
            return m_documents;
        }
    }
}
