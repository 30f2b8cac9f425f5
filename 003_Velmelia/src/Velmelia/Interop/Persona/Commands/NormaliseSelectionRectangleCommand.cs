using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Interop.Persona.Commands
{
    #region NormaliseSelectionRectangleCommand
    /// <summary>
    /// Normalises the current selection rectangle properties.
    /// </summary>
    public class NormaliseSelectionRectangleCommand : Command
    {
        public NormaliseSelectionRectangleCommand()
        {
        }

        /// <summary>
        /// Retrieves a value indicating whether we can perform the command.
        /// </summary>
        /// <param name="parameter">Not used.</param>
        public override bool CanExecute( object parameter )
        {
            // Always enabled, whatever the selection state.
            return true;
        }

        /// <summary>
        /// Gets the icon name.
        /// </summary>
        public override string IconName
        {
            // Icon resource name; it has to match an existing icon.
            get { return "resetboundingbox"; }
        }
    }
    #endregion
}
