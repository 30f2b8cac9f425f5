/*
 * Asks the user for files through the place-file dialog and passes the chosen paths and the
 * current view to the interop service. It is enabled only while a view exists.
 */
using System;
using static Velmelia.Interop.Persona.Services.NotificationService;

namespace Velmelia.Interop.Persona.Commands
{
    public class PlaceVectorImageCommand : Command
    {
        public override bool CanExecute(object @object)
        {
            return GetCurrentView() != null;
        }

        public override void Execute(object @object)
        {
            // Starts null; the dialog fills it through the ref argument.
            string[] filePaths = null;
            Services.IUserInterfaceService userInterfaceService = GetService<Services.IUserInterfaceService>();

            if (userInterfaceService.ShowOpenPlaceFileDialog(ref filePaths))
            {
                GetService<Services.InteropService>().PlaceVectorImage(GetCurrentView(), filePaths);
            }

            GC.KeepAlive(this);
        }
    }
}
