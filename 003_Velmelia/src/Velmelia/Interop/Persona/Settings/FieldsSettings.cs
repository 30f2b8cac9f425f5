using System.Collections.Generic;
using System.Xml;

namespace Velmelia.Interop.Persona.Settings
{
    /// <summary>
    /// Settings of the fields page.
    /// </summary>
    public class FieldsSettings : Settings
    {
        private List<string> m_expandedCategories = new List<string>();

        public override string Name => "FieldsSettings";

        /// <summary>
        /// The names of the field categories that the user left expanded.
        /// </summary>
        public List<string> ExpandedCategories => m_expandedCategories;

        protected override void ReadNode(XmlReader reader)
        {
            // The saved list replaces the whole list rather than adding to it.
            if (reader.Name == nameof(ExpandedCategories))
                m_expandedCategories = ReadStringList(reader);
            else
                base.ReadNode(reader);
        }

        protected override void WriteNodes(XmlWriter writer)
        {
            WriteStringList(writer, nameof(ExpandedCategories), m_expandedCategories);
        }
    }
}
