/*
 * Toggles whether note marks are drawn in the current document view and reports that setting as
 * the checked state, which reads unchecked when no view is open.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Windows.UI.Studio;
using Application = Velmelia.Interop.Persona.Application;

namespace Velmelia.Affinity.Commands
{
    internal class ToggleShowNoteMarksCommand : ViewCommand
    {
        public override bool IsCheckable => true;

        public override void Execute(object parameter)
        {
            var view = Application.GetCurrentView();
            if (view == null) return;
            // Flips the render control's own flag, so the next ValidateIsChecked call reads the
            // new value.
            view.RenderControl.ShowNoteMarks = !view.RenderControl.ShowNoteMarks;
        }

        protected override bool? ValidateIsChecked()
        {
            var view = Application.GetCurrentView();
            if (view == null) return false;

            return view.RenderControl.ShowNoteMarks;
        }

    }
}
