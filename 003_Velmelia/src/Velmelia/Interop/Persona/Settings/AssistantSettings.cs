using System.Xml;

namespace Velmelia.Interop.Persona.Settings
{
    /// <summary>
    /// Preferences of the assistant.
    /// </summary>
    public class AssistantSettings : Settings
    {
        private bool m_alert = true;

        public override string Name => "AssistantSettings";

        /// <summary>
        /// Whether the assistant tells the user, with a toast, what it has done; on until the
        /// user turns it off.
        /// </summary>
        public bool Alert
        {
            get { return m_alert; }
            set
            {
                if (m_alert != value)
                {
                    m_alert = value;
                    OnPropertyChanged(nameof(Alert));
                }
            }
        }

        protected override void ReadNode(XmlReader reader)
        {
            if (reader.Name == nameof(Alert))
                Alert = ReadBooleanNode(reader);
            else
                base.ReadNode(reader);
        }

        protected override void WriteNodes(XmlWriter writer)
        {
            WriteBooleanNode(writer, nameof(Alert), Alert);
        }
    }
}
