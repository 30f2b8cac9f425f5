/*
 * Holds a list of template folder paths and saves and loads it as a "Folders" XML element through
 * the ReadNode and WriteNodes overrides of Settings; reading replaces the whole list through the
 * Folders setter.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Velmelia.Interop.Persona.Settings
{
    public class TemplateSettings: Settings
    {
        List<String> m_Folders;

        public TemplateSettings()
        {
            m_Folders = new List<string>();
        }

        public override String Name { get { return "TemplateSettings"; } }

        public virtual List<String> Folders
        {
            get { return this.m_Folders; }
            set { this.m_Folders = value; }
        }

        public void RemoveFolder(string value)
        {
            // Walking backwards stops RemoveAt from skipping items, so every copy of the value is
            // removed, compared ordinally and case-sensitively.
            for (int i = m_Folders.Count - 1; i >= 0; i--)
            {
                if (m_Folders[i] == value)
                    m_Folders.RemoveAt(i);
            }
            GC.KeepAlive(this);
        }

        protected override void ReadNode(XmlReader reader)
        {
            if (reader.Name == "Folders")
                Folders = ReadStringList(reader);
            else
                XmlReaderUtils.ReadNode(reader);
        }

        protected override void WriteNodes(XmlWriter writer)
        {
            List<String> folders = Folders;
            WriteStringList(writer, "Folders", folders);
        }
    }
}
