using System;
using System.Collections.Generic;
using System.Xml;

namespace Velmelia.Interop.Persona.Settings
{
    public partial class ExportSettings
    {
        /// <summary>
        /// Writes the export formats as ReadExportFormatsNode reads them: an ExportFormats element
        /// holding one ExportFormat element a format, with the format and its preset as the Format
        /// and Preset attributes. The element always gets an end tag, even with no format, because
        /// the reader would take an empty element as the end of the settings and stop there.
        /// </summary>
        public void WriteExportFormatsNode(XmlWriter writer)
        {
            writer.WriteStartElement("ExportFormats");
            foreach (KeyValuePair<string, string> exportFormat in m_exportFormats)
            {
                writer.WriteStartElement("ExportFormat");
                writer.WriteAttributeString("Format", exportFormat.Key);
                writer.WriteAttributeString("Preset", exportFormat.Value);
                writer.WriteEndElement();
            }
            writer.WriteFullEndElement();
            GC.KeepAlive(this);
        }
    }
}
