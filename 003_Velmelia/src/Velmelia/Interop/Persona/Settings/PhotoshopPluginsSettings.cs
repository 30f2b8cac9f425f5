/*
 * Holds plugin preferences as a flag plus a list of directory strings, mapping each to and from
 * XML child nodes by element name. ReadNode sets one value per recognised node, and WriteNodes
 * emits them back.
 */
using System.Collections.ObjectModel;
using System.Xml;

namespace Velmelia.Interop.Persona.Settings
{
    public class PhotoshopPluginsSettings : Settings
    {
        public PhotoshopPluginsSettings() : base() { }

        public override string Name => "PhotoshopPluginsPreferences";

        public virtual bool AllowUnknownPlugins
        {
            get => m_allowUnknownPlugins;
            set
            {
                // Raises the change notification only when the value actually differs.
                if (m_allowUnknownPlugins != value)
                {
                    m_allowUnknownPlugins = value;
                    OnPropertyChanged("AllowUnknownPlugins");
                }
            }
        }

        public virtual ObservableCollection<string> Directories => m_directories;

        protected override void ReadNode(XmlReader reader)
        {
            if (reader.Name == "AllowUnknownPlugins")
            {
                AllowUnknownPlugins = ReadBooleanNode(reader);
            }
            else if (reader.Name == "Directories")
            {
                // Replaces the collection instance, so references taken earlier from Directories
                // keep the old list.
                m_directories = ReadStringCollection<ObservableCollection<string>>(reader);
            }
            else 
            {
                XmlReaderUtils.ReadNode(reader);
            }
        }

        protected override void WriteNodes(XmlWriter writer)
        {
            // Omitted when false; reloading then leaves the field at its default of false.
            if (AllowUnknownPlugins) 
            {
                WriteBooleanNode(writer, "AllowUnknownPlugins", AllowUnknownPlugins);
            }

            WriteStringList(writer, "Directories", m_directories);
        }

        private bool m_allowUnknownPlugins;
        private ObservableCollection<string> m_directories = new ObservableCollection<string>();
    }
}
