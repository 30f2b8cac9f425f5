/*
 * Toggles greyscale rendering in the current document view's render preview and keeps the
 * command's checked state matched to that flag. Execute flips the flag on the view from
 * GetCurrentView, and ValidateIsChecked reads it back. The constructor subscribes to active-view
 * index changes and calls UpdateIsChecked on each one, so the state follows whichever view becomes
 * active.
 */
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;
using System;
namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Command for translates all colours as greyscale 
    /// </summary>
    public class GreyscaleViewModeCommand : CheckedViewCommand
    {
        /// <summary>
        /// creates a new instance of the GreyscaleViewModeCommand class.
        /// </summary>
        public GreyscaleViewModeCommand()
            : base()
        {
            GetService<INotificationService>().ActiveViewIndexChanged += NotificationService_ActiveViewIndexChanged;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Executes object
        /// </summary>
        public override void Execute(object parameter)
        {
            IDocumentView view = GetCurrentView();

            // Negating the current value makes repeated runs alternate: false becomes true, then
            // false again.
            view.ActiveRenderPreviewGreyscale = !view.ActiveRenderPreviewGreyscale;
            GC.KeepAlive(this);
        }

        /// <inheritdoc />
        public override string IconName
        {
            get
            {
                return "ViewModeGreyscale";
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

            // No view gives false rather than null.
            if (view == null)
            {
                return false;
            }
            bool? ret = view.ActiveRenderPreviewGreyscale;
            GC.KeepAlive(this);
            return ret;
        }
    }   
}
