using System;
using Velmelia.Interop.Persona.Settings;
using Velmelia.Interop.Persona.Controls;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Base class for all commands that toggle editability on plane data in the current view
    /// </summary>
    public class ToggleEditabilityCommand : CheckedViewCommand
    {
        /// <summary>
        /// Selects which plane data a subclass toggles; Guides is the only kind.
        /// </summary>
        public enum Type
        {
            Guides
        }

        /// <summary>
        /// Fixed at construction and never changed afterwards.
        /// </summary>
        private Type m_type;
        
        /// <summary>
        /// Protected so only subclasses choose the plane type.
        /// </summary>
        protected ToggleEditabilityCommand(Type type)
            : base()
        {
            m_type = type;
        }
    }
    
    /// <summary>
    /// Toggles the lock status of snapping planes.
    /// </summary>
    public class ToggleLockGuidesCommand : ToggleEditabilityCommand
    {
        /// <summary>
        /// Binds the toggle to guides.
        /// </summary>
        public ToggleLockGuidesCommand()
            : base(ToggleEditabilityCommand.Type.Guides)
        {
        }
    }
}
