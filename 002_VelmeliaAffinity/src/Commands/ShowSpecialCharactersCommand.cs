/*
 * A checkable toggle for showing special characters on the current view's render control; the
 * checked state mirrors that flag, so the menu and the view agree.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Affinity.Commands
{
    internal class ShowSpecialCharactersCommand : ViewCommand
    {
        public override bool IsCheckable
        {
            get
            {
                return true;
            }
        }

        public override void Execute(object parameter)
        {
            IDocumentView currentView = Application.GetCurrentView();
            // Without a current view, execution does nothing.
            if (currentView == null)
            {
                return;
            }
            currentView.RenderControl.ShowSpecialCharacters = !currentView.RenderControl.ShowSpecialCharacters;
        }

        protected override bool? ValidateIsChecked()
        {
            IDocumentView currentView = Application.GetCurrentView();
            if (currentView == null)
            {
                // Reports unchecked when no view is current.
                return false;
            }
            return currentView.RenderControl.ShowSpecialCharacters;
        }
    }
}
