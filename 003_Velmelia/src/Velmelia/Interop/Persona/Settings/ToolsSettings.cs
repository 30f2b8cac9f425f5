/*
 * Holds two flags for the selection tools and carries them to and from XML. The setters store a
 * new value and raise a change notification only when it differs from the stored one. ReadNode
 * assigns through these setters, so loading a differing value notifies listeners too. WriteNodes
 * emits one element per flag, ReadNode matches the same names, and any other element is handed to
 * the base class.
 */
using System.Xml;

namespace Velmelia.Interop.Persona.Settings
{
    /// <summary>
    /// Preferences of the selection tools.
    /// </summary>
    public class ToolsSettings : Settings
    {
        private bool m_selectObjectSelectsHiddenObjects;
        private bool m_selectSameSelectsHiddenObjects;

        public override string Name => "ToolsSettings";

        /// <summary>
        /// Whether Select Object also selects hidden objects.
        /// </summary>
        public bool SelectObjectSelectsHiddenObjects
        {
            get { return m_selectObjectSelectsHiddenObjects; }
            set
            {
                // The inequality check keeps a repeated assignment, such as loading a value that
                // is already held, from raising a notification.
                if (m_selectObjectSelectsHiddenObjects != value)
                {
                    m_selectObjectSelectsHiddenObjects = value;
                    OnPropertyChanged(nameof(SelectObjectSelectsHiddenObjects));
                }
            }
        }

        /// <summary>
        /// Whether Select Same also selects hidden objects.
        /// </summary>
        public bool SelectSameSelectsHiddenObjects
        {
            get { return m_selectSameSelectsHiddenObjects; }
            set
            {
                if (m_selectSameSelectsHiddenObjects != value)
                {
                    m_selectSameSelectsHiddenObjects = value;
                    OnPropertyChanged(nameof(SelectSameSelectsHiddenObjects));
                }
            }
        }

        protected override void ReadNode(XmlReader reader)
        {
            switch (reader.Name)
            {
                // Element names come from nameof, the same expression WriteNodes uses, so renaming
                // a property also renames its element, and values saved under the old name fall
                // through to the default branch.
                case nameof(SelectObjectSelectsHiddenObjects):
                    SelectObjectSelectsHiddenObjects = ReadBooleanNode(reader);
                    break;
                case nameof(SelectSameSelectsHiddenObjects):
                    SelectSameSelectsHiddenObjects = ReadBooleanNode(reader);
                    break;
                default:
                    base.ReadNode(reader);
                    break;
            }
        }

        protected override void WriteNodes(XmlWriter writer)
        {
            WriteBooleanNode(writer, nameof(SelectObjectSelectsHiddenObjects), SelectObjectSelectsHiddenObjects);
            WriteBooleanNode(writer, nameof(SelectSameSelectsHiddenObjects), SelectSameSelectsHiddenObjects);
        }
    }
}
