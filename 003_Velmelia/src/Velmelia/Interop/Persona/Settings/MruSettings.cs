using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Xml;

namespace Velmelia.Interop.Persona.Settings
{
    /// <summary>
    /// The most recently used documents, the latest first. A path is listed once; paths compare
    /// without regard to case, as Windows file names do.
    /// </summary>
    public class MruSettings : Settings, IMruSettings
    {
        private List<IMruSettings.MruEntry> m_paths = new List<IMruSettings.MruEntry>();

        public override string Name => "MruSettings";

        public List<IMruSettings.MruEntry> Paths => m_paths;

        /// <summary>
        /// Puts the path at the top with the time of now. A path that was listed keeps its pin;
        /// pin pins it as well.
        /// </summary>
        public void AddPath(String path, [MarshalAs(UnmanagedType.U1)] Boolean pin)
        {
            IMruSettings.MruEntry existing = Find(path);
            if (existing != null)
            {
                m_paths.Remove(existing);
            }
            m_paths.Insert(0, new IMruSettings.MruEntry
            {
                Path = path,
                Timestamp = DateTime.Now.ToString("o", CultureInfo.InvariantCulture),
                Pinned = pin || (existing != null && existing.Pinned)
            });
            OnPropertyChanged(nameof(Paths));
        }

        /// <summary>
        /// Takes the path off the list; false when it was not listed.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean RemovePath(String path)
        {
            IMruSettings.MruEntry existing = Find(path);
            if (existing == null)
            {
                return false;
            }
            m_paths.Remove(existing);
            OnPropertyChanged(nameof(Paths));
            return true;
        }

        public void PinPath(String path, [MarshalAs(UnmanagedType.U1)] Boolean pin)
        {
            IMruSettings.MruEntry existing = Find(path);
            if (existing != null && existing.Pinned != pin)
            {
                existing.Pinned = pin;
                OnPropertyChanged(nameof(Paths));
            }
        }

        /// <summary>
        /// The entry of the path, or null when it is not listed.
        /// </summary>
        public IMruSettings.MruEntry Find(String path)
        {
            return m_paths.Find(entry => string.Equals(entry.Path, path, StringComparison.OrdinalIgnoreCase));
        }

        protected override void ReadNode(XmlReader reader)
        {
            if (reader.Name != nameof(Paths))
            {
                base.ReadNode(reader);
                return;
            }
            // The saved list replaces the whole list.
            List<IMruSettings.MruEntry> paths = new List<IMruSettings.MruEntry>();
            if (ReadChildNode(reader))
            {
                do
                {
                    if (reader.Name == "Entry")
                        paths.Add(ReadEntry(reader));
                    else
                        base.ReadNode(reader);
                } while (ReadChildNode(reader));
            }
            m_paths = paths;
        }

        private IMruSettings.MruEntry ReadEntry(XmlReader reader)
        {
            IMruSettings.MruEntry entry = new IMruSettings.MruEntry();
            if (ReadChildNode(reader))
            {
                do
                {
                    switch (reader.Name)
                    {
                        case "Path": entry.Path = ReadStringNode(reader); break;
                        case "Timestamp": entry.Timestamp = ReadStringNode(reader); break;
                        case "Pinned": entry.Pinned = ReadBooleanNode(reader); break;
                        default: base.ReadNode(reader); break;
                    }
                } while (ReadChildNode(reader));
            }
            return entry;
        }

        protected override void WriteNodes(XmlWriter writer)
        {
            writer.WriteStartElement(nameof(Paths));
            foreach (IMruSettings.MruEntry entry in m_paths)
            {
                writer.WriteStartElement("Entry");
                WriteStringNode(writer, "Path", entry.Path);
                WriteStringNode(writer, "Timestamp", entry.Timestamp);
                WriteBooleanNode(writer, "Pinned", entry.Pinned);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
    }
}
