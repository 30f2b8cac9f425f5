using System.Xml;

namespace Velmelia.Interop.Persona.Settings
{
    /// <summary>
    /// Settings of the tools pane.
    /// </summary>
    public class ToolSettings : Settings
    {
        private int m_toolPaneColumns = 1;

        public override string Name => "ToolSettings";

        /// <summary>
        /// How many columns the tools pane shows; one until the user changes it.
        /// </summary>
        public int ToolPaneColumns
        {
            get { return m_toolPaneColumns; }
            set
            {
                if (m_toolPaneColumns != value)
                {
                    m_toolPaneColumns = value;
                    OnPropertyChanged(nameof(ToolPaneColumns));
                }
            }
        }

        protected override void ReadNode(XmlReader reader)
        {
            if (reader.Name == nameof(ToolPaneColumns))
                ToolPaneColumns = ReadIntegerNode(reader);
            else
                base.ReadNode(reader);
        }

        protected override void WriteNodes(XmlWriter writer)
        {
            WriteIntegerNode(writer, nameof(ToolPaneColumns), ToolPaneColumns);
        }
    }
}
