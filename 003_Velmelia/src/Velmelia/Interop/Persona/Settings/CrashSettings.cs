/*
 * Keeps the crash reporter's server address as a setting that is read from and written to XML, and
 * raises a change notification only when a new value differs.
 */
using System.Xml;

namespace Velmelia.Interop.Persona.Settings
{
    /// <summary>
    /// Preferences of the crash reporter.
    /// </summary>
    public class CrashSettings : Settings
    {
        private string m_crashServerUrl = string.Empty;

        public override string Name => "CrashSettings";

        /// <summary>
        /// The address the crash reporter sends its logs to; empty until set.
        /// </summary>
        public string CrashServerUrl
        {
            get { return m_crashServerUrl; }
            set
            {
                // An equal string is ignored, so assigning the same address again raises no
                // notification.
                if (m_crashServerUrl != value)
                {
                    m_crashServerUrl = value;
                    OnPropertyChanged(nameof(CrashServerUrl));
                }
            }
        }

        protected override void ReadNode(XmlReader reader)
        {
            // Any other element name falls through to the base reader.
            if (reader.Name == nameof(CrashServerUrl))
                CrashServerUrl = ReadStringNode(reader);
            else
                base.ReadNode(reader);
        }

        protected override void WriteNodes(XmlWriter writer)
        {
            WriteStringNode(writer, nameof(CrashServerUrl), CrashServerUrl);
        }
    }
}
