using System;
using System.Xml;

namespace Velmelia.Interop.Persona.Settings
{
    /// <summary>
    /// The colour profile preferences, which the colour profiles page of the preferences shows.
    /// </summary>
    public class ColourProfileSettings : Settings
    {
        private string m_ocioConfigPath = string.Empty;

        public override string Name => "ColourProfileSettings";

        /// <summary>
        /// The OpenColorIO configuration file that the user chose; empty until chosen.
        /// </summary>
        public string OcioConfigPath
        {
            get { return m_ocioConfigPath; }
            set
            {
                if (m_ocioConfigPath != value)
                {
                    m_ocioConfigPath = value;
                    OnPropertyChanged(nameof(OcioConfigPath));
                }
            }
        }

        /// <summary>
        /// The configuration that the OCIO environment variable names, as OpenColorIO takes it,
        /// before the chosen one; null when the variable is not set.
        /// </summary>
        public string OcioConfigPathOverride => Environment.GetEnvironmentVariable("OCIO");

        protected override void ReadNode(XmlReader reader)
        {
            if (reader.Name == nameof(OcioConfigPath))
                OcioConfigPath = ReadStringNode(reader);
            else
                base.ReadNode(reader);
        }

        protected override void WriteNodes(XmlWriter writer)
        {
            WriteStringNode(writer, nameof(OcioConfigPath), OcioConfigPath);
        }
    }
}
