/*
 * Toggles the draw-effects flag of the current document view's render preview and keeps the
 * command's checked state in step with that flag. Execute flips the flag on whichever view
 * GetCurrentView returns, and ValidateIsChecked reads it back. A subscription made in the
 * constructor re-runs that check whenever the active view index changes.
 */
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;
using System;
namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Command for "view mode"
    /// </summary>
    public class FXViewModeCommand : CheckedViewCommand
    {
        /// <summary>
        /// creates a new instance of the FXViewModeCommand class.
        /// </summary>
        public FXViewModeCommand()
            : base()
        {
            // A different active view may hold a different flag, so each view switch must refresh
            // the checked state.
            GetService<INotificationService>().ActiveViewIndexChanged += NotificationService_ActiveViewIndexChanged;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Executes object
        /// </summary>
        public override void Execute(object parameter)
        {
            IDocumentView view = GetCurrentView();

            view.ActiveRenderPreviewDrawEffects = !view.ActiveRenderPreviewDrawEffects;
            GC.KeepAlive(this);
        }

        /// <inheritdoc />
        public override string IconName
        {
            get
            {
                return "ViewModeDrawEffects";
            }
        }

        private void NotificationService_ActiveViewIndexChanged(object sender, EventArgs e)
        {
            UpdateIsChecked();
        }
        /// <inheritdoc />
        protected override unsafe bool? ValidateIsChecked()
        {
            IDocumentView view = GetCurrentView();

            // With no view the result is false, not null.
            if (view == null)
            {
                return false;
            }
            bool? ret = view.ActiveRenderPreviewDrawEffects;
            GC.KeepAlive(this);
            return ret;
        }
    }
}
