using JetBrains.Annotations;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Command to toggle highlighting of missing fonts.
    /// </summary>
    [UsedImplicitly]
    class HighlightMissingFontsCommand : ViewCommand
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
            // Toggles missing font highlighting on the active view's render control; other views
            // keep their own setting.
            IDocumentView learnView = Velmelia.Interop.Persona.Application.GetCurrentView();
            if (learnView == null)
            {
                // With no open view the command returns without doing anything.
                return;
            }

            learnView.RenderControl.HighlightMissingFonts = !learnView.RenderControl.HighlightMissingFonts;
        }

        /// <inheritdoc/>
        protected override bool? ValidateIsChecked()
        {
            IDocumentView learnView = Velmelia.Interop.Persona.Application.GetCurrentView();
            if (learnView == null)
            {
                // With no view the item shows unchecked rather than an indeterminate state.
                return false;
            }

            return learnView.RenderControl.HighlightMissingFonts;
        }
    }

}
