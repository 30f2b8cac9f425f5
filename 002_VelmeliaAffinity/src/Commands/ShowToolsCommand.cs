using Velmelia.Affinity.UI;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Toggles the tool panel hosted by the main window.
    /// </summary>
    public class ShowToolsCommand : Command
    {
        /// <summary>
        /// Gets a value indicating whether the command supports the Checked property (i.e. is a check box command item).
        /// </summary>
        public override bool IsCheckable
        {
            get
            {
                return true;
            }
        }

        /// <inheritdoc/>
        public override bool CanExecute(object parameter)
        {
            return true;
        }

        /// <inheritdoc/>
        public override void Execute(object parameter)
        {
            // Does nothing when the main window is not an AffinityWindow, such as before it
            // exists.
            if (Application.Current.MainWindow is AffinityWindow window)
            {
                window.Toolhost.IsShowing = !window.Toolhost.IsShowing;
            }
        }

        /// <inheritdoc/>
        protected override bool? ValidateIsChecked()
        {
            // Without an AffinityWindow there is no tool host, so the item is shown unchecked.
            if (Application.Current.MainWindow is AffinityWindow window)
            {
                return window.Toolhost.IsShowing;
            }

            return false;
        }
    }

}
