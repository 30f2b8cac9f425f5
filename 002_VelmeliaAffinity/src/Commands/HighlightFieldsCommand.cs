using JetBrains.Annotations;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Command to toggle highlighting of variable fields.
    /// </summary>
    [UsedImplicitly]
    class HighlightFieldsCommand : ViewCommand
    {
        /// <summary>
        /// Gets a value indicating whether the command supports the Checked property (i.e. is a check box command item).
        /// </summary>
        public override bool IsCheckable => true;

        /// <summary>
        /// The code to run when the command is invoked.
        /// </summary>
        public override void Execute(object parameter)
        {
            // Toggles field highlighting on the active view only; each view keeps its own flag.
            IDocumentView view = Velmelia.Interop.Persona.Application.GetCurrentView();
            if (view == null)
            {
                // With no open view there is nothing to toggle.
                return;
            }

            view.RenderControl.HighlightFields = !view.RenderControl.HighlightFields;
        }

        /// <inheritdoc/>
        protected override bool? ValidateIsChecked()
        {
            IDocumentView view = Velmelia.Interop.Persona.Application.GetCurrentView();
            if (view == null)
            {
                // With no view the item shows unchecked rather than an indeterminate state.
                return false;
            }

            return view.RenderControl.HighlightFields;
        }
    }

}
