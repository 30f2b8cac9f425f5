using System;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Closes all currently open document views.
    /// </summary>
    public class CloseAllViewsCommand :
        ViewCommand
    {
        /// <summary>
        /// Determines if the CloseAllViewsCommand can be executed.
        /// </summary>
        /// <remarks>
        /// To enable the CloseAllViewsCommand,
        /// the IDocumentViewService and its CurrentView should not be null.
        /// </remarks>
        public override bool CanExecute(object parameter)
        {
            // A null service disables the command instead of throwing.
            var documentViewService = GetService<Services.IDocumentViewService>();
            var result = (documentViewService != null) && (documentViewService.CurrentView != null);

            // Keeps this command reachable until the result is computed, so it is not collected
            // during the service call.
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Applies the CloseAllViewsCommand.
        /// </summary>
        /// <remarks>
        /// If the IDocumentViewService is not null,
        /// will close all documents in the current view.
        /// </remarks>
        public override void Execute(object parameter)
        {
            var documentViewService = GetService<Services.IDocumentViewService>();
            if (documentViewService != null)
            {
                // Checks only the service; unlike CanExecute it does not need CurrentView, so it
                // still runs when called directly with no current view.
                documentViewService.CloseAllDocuments();
            }
            GC.KeepAlive(this);
        }
    }
}
