/*
 * Holds export preferences and reads and writes them as XML elements by overriding ReadNode and
 * WriteNodes. ReadNode handles whichever element the reader is on by comparing its name, so the
 * order of elements in the file does not matter. PreviewExport, QuickExportPreset and
 * QuickExportShowFolderOnExport call OnPropertyChanged only when the value actually changes.
 * PresetUID, Format and the two collections are plain field accessors that raise nothing.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Velmelia.Interop.Persona.Export;

namespace Velmelia.Interop.Persona.Settings
{
    public partial class ExportSettings : Settings
    {
        public ExportSettings()
        {
            m_presetUID = "";
            // Both collections start empty, not null, so a fresh instance can be written out
            // immediately.
            m_exportFormats = new Dictionary<string, string>();
            m_quickExportFormatsOn = new List<string>();
            // Set through the property, so the change from the field's default false to true calls
            // OnPropertyChanged during construction.
            QuickExportShowFolderOnExport = true;
        }

        private bool m_previewExport;

        private int m_quickExportPreset;

        private bool m_quickExportShowFolderOnExport;

        private string m_presetUID;

        public override string Name => "Export";

        public virtual bool PreviewExport
        {
            get { return m_previewExport; }
            set
            {
                // Assigning the current value raises nothing.
                if (m_previewExport != value)
                {
                    m_previewExport = value;
                    OnPropertyChanged("PreviewExport");
                }
            }
        }

        public virtual int QuickExportPreset
        {
            get
            {
                return m_quickExportPreset;
            }
            set
            {
                if (m_quickExportPreset != value)
                {
                    m_quickExportPreset = value;
                    OnPropertyChanged("QuickExportPreset");
                }
            }
        }

        public virtual bool QuickExportShowFolderOnExport
        {
            get { return m_quickExportShowFolderOnExport; }
            set
            {
                if (m_quickExportShowFolderOnExport != value)
                {
                    m_quickExportShowFolderOnExport = value;
                    OnPropertyChanged("QuickExportShowFolderOnExport");
                }
            }
        }

        /// <summary>
        /// Raises no change notification, unlike the three properties above.
        /// </summary>
        public string PresetUID
        {
            get { return m_presetUID; }
            set { m_presetUID = value; }
        }

        public ExportFormat? Format
        {
            get { return m_format; }
            set { m_format = value; }
        }

        public Dictionary<string, string> ExportFormats
        {
            get { return m_exportFormats; }
            set { m_exportFormats = value; }
        }

        public List<string> QuickExportFormatsOn
        {
            get { return m_quickExportFormatsOn; }
            // Accepts null, but WriteQuickExportFormatsOnNode enumerates the list without a null
            // test, so a null list makes writing throw.
            set { m_quickExportFormatsOn = value; }
        }

        protected override void ReadNode(XmlReader reader)
        {
            string nodeString;
            string nodeFormat;
            string nodeValue;
            string nodeExportPreset;
            string nodeQuickExportFormatsOn;
            string nodeExportFormats;
            // Each local holds the element name compared right after it; go by the string, since
            // several locals are named after a different element.
            string nodeName = "PresetUID";
            if (reader.Name == nodeName)
            {
                m_presetUID = ReadStringNode(reader);
            }
            else
            {
                nodeQuickExportFormatsOn = "Format";
                if (reader.Name == nodeQuickExportFormatsOn)
                {
                    nodeString = ReadStringNode(reader);
                    // An empty or missing Format text leaves m_format unchanged; otherwise
                    // Enum.Parse needs an exact ExportFormat member name or numeric string and
                    // throws on anything else.
                    if (!string.IsNullOrEmpty(nodeString))
                    {
                        ExportFormat? nodeExportFormat = (ExportFormat)Enum.Parse(typeof(ExportFormat), nodeString);
                        m_format = nodeExportFormat;
                    }
                }
                else
                {
                    nodeFormat = "ExportFormats";
                    if (reader.Name == nodeFormat)
                    {
                        ReadExportFormatsNode(reader);
                    }
                    else
                    {
                        nodeValue = "QuickExportFormatsOn";
                        if (reader.Name == nodeValue)
                        {
                            ReadQuickExportFormatsOnNode(reader);
                        }
                        else
                        {
                            nodeExportPreset = "Preview";
                            if (reader.Name == nodeExportPreset)
                            {
                                // Stored as PreviewExport but read from and written to an element
                                // named Preview.
                                PreviewExport = ReadBooleanNode(reader);
                            }
                            else
                            {
                                nodeExportFormats = "QuickExportPreset";
                                if (reader.Name == nodeExportFormats)
                                {
                                    QuickExportPreset = ReadIntegerNode(reader);
                                }
                                else
                                {
                                    nodeQuickExportFormatsOn = "QuickExportShowFolderOnExport";
                                    if (reader.Name == nodeQuickExportFormatsOn)
                                    {
                                        QuickExportShowFolderOnExport = ReadBooleanNode(reader);
                                    }
                                    else
                                    {
                                        // Any other element name is passed to
                                        // XmlReaderUtils.ReadNode.
                                        XmlReaderUtils.ReadNode(reader);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        protected override void WriteNodes(XmlWriter writer)
        {
            // Written order is PresetUID, Format, Preview, QuickExportPreset,
            // QuickExportShowFolderOnExport, ExportFormats, QuickExportFormatsOn; ReadNode matches
            // by name, so reading back does not depend on this order.
            WriteStringNode(writer, "PresetUID", m_presetUID);
            bool boolPreview = PreviewExport;
            int intQuickPreset = QuickExportPreset;
            bool boolShowFolder = QuickExportShowFolderOnExport;

            ExportFormat? exportFormat = m_format;
            // Nullable ToString gives an empty string when no format is set, and ReadNode skips an
            // empty Format, so an unset Format reads back as unset.
            string nodeExportFormat = exportFormat.ToString();

            WriteStringNode(writer, "Format", nodeExportFormat);
            WriteBooleanNode(writer, "Preview", boolPreview);
            WriteIntegerNode(writer, "QuickExportPreset", intQuickPreset);
            WriteBooleanNode(writer, "QuickExportShowFolderOnExport", boolShowFolder);
            WriteExportFormatsNode(writer);
            WriteQuickExportFormatsOnNode(writer);
        }

        public void ReadExportFormatsNode(XmlReader reader)
        {
            // Replaces the dictionary rather than merging into it, so entries absent from the XML
            // are dropped.
            m_exportFormats = new Dictionary<string, string>();
            XmlReader nodeSubtree = reader.ReadSubtree();
            // The first Read lands on the container element itself; the loop starts at its first
            // descendant and ends when the subtree is exhausted.
            nodeSubtree.Read();
            if (nodeSubtree.Read())
            {
                do
                {
                    // Only elements are examined, so whitespace, text and end tags are skipped;
                    // ExportFormat elements at any depth inside the container count.
                    if (nodeSubtree.NodeType == XmlNodeType.Element)
                    {
                        string nodePreset;
                        string nodeExportFormatValue;
                        string nodeFormat = "ExportFormat";
                        if (nodeSubtree.Name == nodeFormat)
                        {
                            nodeExportFormatValue = nodeSubtree.GetAttribute("Format");
                            nodePreset = nodeSubtree.GetAttribute("Preset");
                            // Indexer assignment lets a later duplicate overwrite an earlier one:
                            // Format A with Preset 1 followed by Format A with Preset 2 leaves A
                            // mapped to 2. A missing Format attribute gives a null key, which
                            // Dictionary rejects with ArgumentNullException; a missing Preset
                            // stores null.
                            m_exportFormats[nodeExportFormatValue] = nodePreset;
                        }
                    }
                }
                while (nodeSubtree.Read());
            }
            GC.KeepAlive(this);
        }

        public void ReadQuickExportFormatsOnNode(XmlReader reader)
        {
            // Replaced, not appended to, the same as the formats dictionary.
            m_quickExportFormatsOn = new List<string>();
            XmlReader nodeSubtree = reader.ReadSubtree();
            nodeSubtree.Read();
            if (nodeSubtree.Read())
            {
                do
                {
                    if (nodeSubtree.NodeType == XmlNodeType.Element)
                    {
                        string nodeExportFormat;
                        string nodeFormatValue = "QuickExportFormatOn";
                        if (nodeSubtree.Name == nodeFormatValue)
                        {
                            nodeExportFormat = nodeSubtree.GetAttribute("Format");
                            // Duplicates are kept, a missing Format attribute adds null, and list
                            // order follows document order.
                            m_quickExportFormatsOn.Add(nodeExportFormat);
                        }
                    }
                }
                while (nodeSubtree.Read());
            }
            GC.KeepAlive(this);
        }

        public void WriteQuickExportFormatsOnNode(XmlWriter writer)
        {
            // Entries A and B produce a QuickExportFormatsOn element with two QuickExportFormatOn
            // children whose Format attributes are A and B. An empty list still writes the empty
            // container, which reads back as an empty list.
            writer.WriteStartElement("QuickExportFormatsOn");
            string exportFormat;
            List<string> quickExportFormatsOn = m_quickExportFormatsOn;
            List<string>.Enumerator exportFormatsEnumerator = quickExportFormatsOn.GetEnumerator();
            if (exportFormatsEnumerator.MoveNext())
            {
                do
                {
                    exportFormat = exportFormatsEnumerator.Current;
                    writer.WriteStartElement("QuickExportFormatOn");
                    writer.WriteAttributeString("Format", exportFormat);
                    writer.WriteEndElement();
                }
                while (exportFormatsEnumerator.MoveNext());
            }
            writer.WriteEndElement();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Stays null until Format is assigned or ReadNode parses a non-empty value.
        /// </summary>
        private ExportFormat? m_format;

        private Dictionary<string, string> m_exportFormats;

        private List<string> m_quickExportFormatsOn;
    }
}
