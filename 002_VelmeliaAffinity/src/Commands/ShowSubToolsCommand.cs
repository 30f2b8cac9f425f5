using Velmelia.Affinity.UI;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Toggles the sub-tool panel of the main window's tool host.
    /// </summary>
    public class ShowSubToolsCommand : Command
    {
        public override bool IsCheckable
        {
            get { return true; }
        }

        public override bool CanExecute(object parameter)
        {
            return true;
        }

        public override void Execute(object parameter)
        {
            // Does nothing when the main window is not an AffinityWindow.
            if (Application.Current.MainWindow is AffinityWindow window)
            {
                window.Toolhost.IsSubToolPanelShowing = !window.Toolhost.IsSubToolPanelShowing;
            }
        }

        protected override bool? ValidateIsChecked()
        {
            if (Application.Current.MainWindow is AffinityWindow window)
            {
                return window.Toolhost.IsSubToolPanelShowing;
            }

            return false;
        }
    }
}
