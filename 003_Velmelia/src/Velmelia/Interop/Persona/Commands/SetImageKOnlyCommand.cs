using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Command to set the image rendering to be K only
    /// </summary>
    public partial class SetImageKOnlyCommand : CheckedViewCommand
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SetImageKOnlyCommand()
            : base()
        {

        }
        /// <summary>
        /// Have to override the CanExecute method because the command always returns false if this view is not current
        /// </summary>
        /// <param name="parameter">Typical parameter</param>
        /// <returns>Needed to return true whilst the component is updating (false otherwise)</returns>
        public override bool CanExecute(object parameter)
        {
            // Want to dynamically show current image rendering state within the context menu
            // Need to return true here for RaiseCanExecuteChanged to work (disabled controls can't be checked/unchecked independently within the context menu)
            return true;
        }

        /// <summary>
        /// Determine whether the command should be checked.
        /// </summary>
        /// <returns>True if the command is checked, false if not checked, null if the command is not checkable</returns>
        protected override bool? ValidateIsChecked()
        {
            // The checked mark mirrors the live K-only rendering state, so it is recomputed
            // whenever the state is queried.
            return IsKOnly();
        }
    }
}
