using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Docks or undocks the context toolbar held by the shared ContextBarManager; enabled while the
    /// context toolbar is shown, checked while it is docked.
    /// </summary>
    public class DockContextToolsCommand : Command
    {
        public override bool IsCheckable
        {
            get { return true; }
        }

        public override bool CanExecute(object parameter)
        {
            return ContextBarManager.Instance.IsShowing;
        }

        public override void Execute(object parameter)
        {
            ContextBarManager.Instance.IsDocked = !ContextBarManager.Instance.IsDocked;
        }

        protected override bool? ValidateIsChecked()
        {
            return ContextBarManager.Instance.IsDocked;
        }
    }
}
