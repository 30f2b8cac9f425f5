/*
 * Holds a single option, SortCategories (default true), and ties it into the Settings base class's
 * XML hooks under the section name "Adjustments". The property setter raises a change notification
 * only when the value actually differs. Reading from XML, by contrast, goes straight to the field.
 */
using System.IO.Packaging;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Threading;
using System.Windows.Xps;
using System.Windows.Xps.Packaging;
using System.Xml;
using System.Xml.Serialization;

namespace Velmelia.Interop.Persona.Settings
{
    public class AdjustmentSettings : Settings
    {
        private bool m_sortCategories = true;

        public override string Name { get { return "Adjustments"; } }

        public virtual bool SortCategories
        {
            // U1 marshals the bool as one byte, both as the getter's return and as the setter's
            // parameter.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_sortCategories;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_sortCategories != value)
                {
                    m_sortCategories = value;
                    OnPropertyChanged("SortCategories");
                }
            }
        }

        protected override void ReadNode(XmlReader reader)
        {
            if (reader.Name == "SortCategories")
            {
                // Assigns the field rather than the property, so loading never raises
                // OnPropertyChanged.
                m_sortCategories = ReadBooleanNode(reader);
            }
            else
            {
                XmlReaderUtils.ReadNode(reader);
            }
        }

        protected override void WriteNodes(XmlWriter writer)
        {
            WriteBooleanNode(writer, "SortCategories", SortCategories);
        }
    }
}
