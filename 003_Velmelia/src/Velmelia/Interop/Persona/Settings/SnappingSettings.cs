using System.Xml;

namespace Velmelia.Interop.Persona.Settings
{
    /// <summary>
    /// Preferences of snapping: whether new documents snap. Apply hands them to the engine's
    /// snapping options.
    /// </summary>
    public partial class SnappingSettings : Settings
    {
        private bool m_snappingEnabled;

        public override string Name => "SnappingSettings";

        /// <summary>
        /// Whether snapping is on; off until set.
        /// </summary>
        public bool SnappingEnabled
        {
            get { return m_snappingEnabled; }
            set { SetValue(ref m_snappingEnabled, value, nameof(SnappingEnabled)); }
        }

        protected override void ReadNode(XmlReader reader)
        {
            if (reader.Name == nameof(SnappingEnabled))
                SnappingEnabled = ReadBooleanNode(reader);
            else
                base.ReadNode(reader);
        }

        protected override void WriteNodes(XmlWriter writer)
        {
            WriteBooleanNode(writer, nameof(SnappingEnabled), SnappingEnabled);
        }
    }
}
