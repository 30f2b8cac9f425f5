/*
 * Keeps a list of document entries, newest first and capped at ten, and saves and loads it as a
 * "Documents" XML element through the ReadNode and WriteNodes overrides of Settings. Adding a
 * document first removes entries with the same path, so adding one again moves it to the front.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Velmelia.Interop.Persona.Settings
{
    /// <summary>
    /// Settings stored for the whole document. This class it what stores the recent file list, and users can't turn it off.
    /// </summary>
    public class DocumentSettings: Settings
    {
        List<DocumentEntry> m_Documents;
        public DocumentSettings()
        {
            m_Documents = new List<DocumentEntry>();
        }

        public override String Name { get { return "DocumentSettings"; } }

        public virtual List<DocumentEntry> Documents
        {
            get { return m_Documents; }
            set { m_Documents = value; }
        }

        public void AddDocument(DocumentEntry entry)
        {
            RemoveDocument(entry.Path);

            m_Documents.Insert(0, entry);
            // Example: with ten entries and a new path, the count becomes eleven and
            // RemoveRange(10, 1) drops the oldest entry at the end.
            if (m_Documents.Count > 10)
                m_Documents.RemoveRange(10, m_Documents.Count - 10);
            GC.KeepAlive(this);
        }

        public void RemoveDocument(DocumentEntry entry)
        {

            // Walking backwards stops RemoveAt from shifting entries not yet visited, so every
            // match is removed.
            for (int i = m_Documents.Count - 1; i >= 0; i--)
            {
                DocumentEntry currEntry = m_Documents[i];
                if (currEntry == entry)
                    m_Documents.RemoveAt(i);
            }
            GC.KeepAlive(this);
        }

        public void RemoveDocument(string Path)
        {
            for (int i = m_Documents.Count - 1; i >= 0; i--)
            {
                DocumentEntry entry = m_Documents[i];
                // String == compares ordinally and case-sensitively, so paths that differ only in
                // case stay as separate entries.
                if (entry.Path == Path)
                    m_Documents.RemoveAt(i);
            }
            GC.KeepAlive(this);
        }

        protected override void ReadNode(XmlReader reader)
        {
            if (reader.Name == "Documents")
                Documents = ReadEnumList<DocumentEntry>(reader, "Documents", "Document");
            else
                XmlReaderUtils.ReadNode(reader);
        }

        protected override void WriteNodes(XmlWriter writer)
        {
            List<DocumentEntry> documents = Documents;
            WriteEnumList(writer, "Documents", documents);
        }
    }
}
