/*
 * Holds an anchor's name and the command that sets it, both as plain virtual properties with no
 * change notification, so derived types can override either accessor.
 */
using System.Windows;
using System.Windows.Controls;

using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona.Data
{
    public class AnchorEntry
    {
        private DelegateCommand m_setAnchorNameCommand;
        private string m_name;
        private bool m_isValid;
        private ISetAnchor m_anchor;
        private string m_characterStyle;

        public virtual string Name {
            get
            {
                return m_name;
            }
            set
            {
                m_name = value;
            }
        }

        /// <summary>
        /// Both accessors pass the command through unchanged; null is stored and returned as is.
        /// </summary>
        public virtual DelegateCommand SetAnchorNameCommand {
            get
            {
                return m_setAnchorNameCommand;
            }
            set
            {
                m_setAnchorNameCommand = value;
            }
        }
    }
}
