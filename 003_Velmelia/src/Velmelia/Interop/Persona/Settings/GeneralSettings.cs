using System.Xml;

namespace Velmelia.Interop.Persona.Settings
{
    /// <summary>
    /// General preferences.
    /// </summary>
    public class GeneralSettings : Settings
    {
        private bool m_copyItemsAsSVG;

        public override string Name => "GeneralSettings";

        /// <summary>
        /// Whether copied items are also put on the clipboard as SVG.
        /// </summary>
        public bool CopyItemsAsSVG
        {
            get { return m_copyItemsAsSVG; }
            set
            {
                if (m_copyItemsAsSVG != value)
                {
                    m_copyItemsAsSVG = value;
                    OnPropertyChanged(nameof(CopyItemsAsSVG));
                }
            }
        }

        protected override void ReadNode(XmlReader reader)
        {
            if (reader.Name == nameof(CopyItemsAsSVG))
                CopyItemsAsSVG = ReadBooleanNode(reader);
            else
                base.ReadNode(reader);
        }

        protected override void WriteNodes(XmlWriter writer)
        {
            WriteBooleanNode(writer, nameof(CopyItemsAsSVG), CopyItemsAsSVG);
        }
    }
}
