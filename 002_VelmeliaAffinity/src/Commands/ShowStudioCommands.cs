/*
 * Toggles studio panels through the application's shared interface bindings. The left, right, top
 * and bottom commands each flip one panel flag and report that flag as their checked state. They
 * are enabled only while StudioVisible is true. The hide command flips StudioVisible itself,
 * appears checked while studios are hidden, and passes the new value on to floating windows. The
 * reset command asks the main window to restore its studio layout.
 */
using System.Collections.Generic;
using Velmelia.Affinity.UI;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Windows.UI.Studio;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Command to show the left studio panel.
    /// </summary>
    public class ShowLeftStudioCommand : Command
    {
        /// <inheritdoc/>
        public override bool CanExecute(object parameter)
        {
            // Side panels can be toggled only while the studio as a whole is visible. Hiding the
            // studios disables the left, right, top and bottom commands together.
            return (Application.Current.InterfaceBindings.StudioVisible);
        }

        /// <inheritdoc/>
        public override void Execute(object parameter)
        {
            // Flips only the left flag. StudioVisible is not touched here.
            Application.Current.InterfaceBindings.LeftStudioVisible = !Application.Current.InterfaceBindings.LeftStudioVisible;
        }

        /// <inheritdoc/>
        public override bool IsCheckable => true;

        /// <inheritdoc/>
        protected override bool? ValidateIsChecked()
        {
            // The checked state is read from the binding each time it is validated, not stored in
            // the command.
            return Application.Current.InterfaceBindings.LeftStudioVisible;
        }
    }
    /// <summary>
    /// Command to show the right studio panel.
    /// </summary>
    public class ShowRightStudioCommand : Command
    {
        /// <inheritdoc/>
        public override bool CanExecute(object parameter)
        {
            // The right panel command is gated by the same studio-wide flag as the left one.
            return (Application.Current.InterfaceBindings.StudioVisible);
        }

        /// <inheritdoc/>
        public override void Execute(object parameter)
        {
            // Flips only the right flag, leaving the other panels and StudioVisible as they are.
            Application.Current.InterfaceBindings.RightStudioVisible = !Application.Current.InterfaceBindings.RightStudioVisible;
        }

        /// <inheritdoc/>
        public override bool IsCheckable => true;

        /// <inheritdoc/>
        protected override bool? ValidateIsChecked()
        {
            return Application.Current.InterfaceBindings.RightStudioVisible;
        }
    }
    /// <summary>
    /// Command to show the top studio panel.
    /// </summary>
    public class ShowTopStudioCommand : Command
    {
        /// <inheritdoc/>
        public override bool CanExecute(object parameter)
        {
            // The top panel command is gated by the studio-wide visibility flag.
            return (Application.Current.InterfaceBindings.StudioVisible);
        }

        /// <inheritdoc/>
        public override void Execute(object parameter)
        {
            // Flips only the top flag.
            Application.Current.InterfaceBindings.TopStudioVisible = !Application.Current.InterfaceBindings.TopStudioVisible;
        }

        /// <inheritdoc/>
        public override bool IsCheckable => true;

        /// <inheritdoc/>
        protected override bool? ValidateIsChecked()
        {
            return Application.Current.InterfaceBindings.TopStudioVisible;
        }
    }

    /// <summary>
    /// Command to show the bottom studio panel.
    /// </summary>
    public class ShowBottomStudioCommand : Command
    {
        /// <inheritdoc/>
        public override bool CanExecute(object parameter)
        {
            // The bottom panel command is gated by the studio-wide visibility flag.
            return (Application.Current.InterfaceBindings.StudioVisible);
        }

        /// <inheritdoc/>
        public override void Execute(object parameter)
        {
            // Flips only the bottom flag.
            Application.Current.InterfaceBindings.BottomStudioVisible = !Application.Current.InterfaceBindings.BottomStudioVisible;
        }

        /// <inheritdoc/>
        public override bool IsCheckable => true;

        /// <inheritdoc/>
        protected override bool? ValidateIsChecked()
        {
            return Application.Current.InterfaceBindings.BottomStudioVisible;
        }
    }

    /// <summary>
    /// Command to hide the studios.
    /// </summary>
    public class HideStudioCommand : Command
    {
        protected List<StudioPage> StudioPages;
        protected List<StudioPage> SelectedPages;

        /// <inheritdoc/>
        public override bool CanExecute(object parameter)
        {
            // The hide command is always enabled, so the studios can be shown again after they are
            // hidden.
            return true;
        }

        /// <inheritdoc/>
        public override void Execute(object parameter)
        {
            // The flag is flipped first so that the next line passes the new value. Hiding passes
            // false to the floating windows, and showing passes true.
            Application.Current.InterfaceBindings.StudioVisible = !Application.Current.InterfaceBindings.StudioVisible;
            PageManager.Instance.ToggleFloatingWindowVisibility(Application.Current.InterfaceBindings.StudioVisible);
        }

        /// <inheritdoc/>
        public override bool IsCheckable => true;

        /// <inheritdoc/>
        protected override bool? ValidateIsChecked()
        {
            // The result is inverted: the item is checked while the studios are hidden, which
            // matches the command's "hide" meaning.
            return !Application.Current.InterfaceBindings.StudioVisible;
        }
    }

    /// <summary>
    /// Command to reset the default studio layout.
    /// </summary>
    public class ResetStudioCommand : Command
    {

        /// <inheritdoc/>
        public override bool CanExecute(object parameter)
        {
            return true;
        }

        /// <inheritdoc/>
        public override void Execute(object parameter)
        {
            // Only a main window of type AffinityWindow can reset its studio. Any other main
            // window makes this command do nothing.
            if (Application.Current.MainWindow is AffinityWindow window)
            {
                window.ResetCurrentStudio();
            }
        }
    }

}
