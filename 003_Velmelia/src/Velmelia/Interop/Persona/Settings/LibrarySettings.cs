using System.Collections.Generic;
using System.Xml;

namespace Velmelia.Interop.Persona.Settings
{
    /// <summary>
    /// Settings of the scripts library page.
    /// </summary>
    public class LibrarySettings : Settings
    {
        private List<int> m_state = new List<int>();
        private bool m_listMode;

        public override string Name => "LibrarySettings";

        /// <summary>
        /// The indices of the categories the user collapsed; a category not listed is expanded.
        /// </summary>
        public List<int> State => m_state;

        /// <summary>
        /// Whether the library is shown as a list rather than as tiles.
        /// </summary>
        public bool ListMode
        {
            get { return m_listMode; }
            set
            {
                if (m_listMode != value)
                {
                    m_listMode = value;
                    OnPropertyChanged(nameof(ListMode));
                }
            }
        }

        protected override void ReadNode(XmlReader reader)
        {
            switch (reader.Name)
            {
                case nameof(State):
                    // The saved list replaces the whole list rather than adding to it.
                    m_state = ReadIntegerList(reader);
                    break;
                case nameof(ListMode):
                    ListMode = ReadBooleanNode(reader);
                    break;
                default:
                    base.ReadNode(reader);
                    break;
            }
        }

        protected override void WriteNodes(XmlWriter writer)
        {
            WriteIntegerList(writer, nameof(State), m_state);
            WriteBooleanNode(writer, nameof(ListMode), ListMode);
        }
    }
}
