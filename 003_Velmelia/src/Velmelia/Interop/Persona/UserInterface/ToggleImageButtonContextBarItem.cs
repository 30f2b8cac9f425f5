using System.Collections.Generic;
using System.Windows.Input;

namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// A context bar button that toggles a state through a command; the state it saves is kept in a
    /// dictionary of serialisable properties.
    /// </summary>
    public class ToggleImageButtonContextBarItem : ContextBarItem
    {
        private readonly ICommand m_command;
        private readonly string m_toolTip;
        private readonly Dictionary<string, object> m_serialisableProperties = new Dictionary<string, object>();

        public ToggleImageButtonContextBarItem(ICommand command, string toolTip)
        {
            m_command = command;
            m_toolTip = toolTip;
        }

        public virtual ICommand Command => m_command;

        public virtual string ToolTip => m_toolTip;

        /// <summary>
        /// Stores the item's state into the serialisable properties.
        /// </summary>
        public virtual void SaveState()
        {
        }

        /// <summary>
        /// Takes the item's state back from the serialisable properties.
        /// </summary>
        public virtual void RestoreState()
        {
        }

        /// <summary>
        /// The properties saved with the item, by name.
        /// </summary>
        public IDictionary<string, object> GetSerialisableProperties()
        {
            return m_serialisableProperties;
        }
    }
}
