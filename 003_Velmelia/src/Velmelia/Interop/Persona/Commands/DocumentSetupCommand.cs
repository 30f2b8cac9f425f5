/*
 * Enables itself only while a current document exists. When run, it fetches document settings from
 * the settings service and builds a page setup data source tied to this command. It then shows
 * that data source in the user interface service's page setup dialog and disposes of it once the
 * dialog call ends.
 */
using System;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona.Commands
{
    public class DocumentSetupCommand : global::Velmelia.Interop.Persona.Commands.Command
    {
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool CanExecute(object parameter)
        {
            // A null result from GetCurrentDocument means there is no open document, so CanExecute
            // returns false and the command is disabled.
            global::Velmelia.Interop.Persona.Document document = this.GetCurrentDocument();
            return document != null;
        }

        public override void Execute(object parameter)
        {
            global::Velmelia.Interop.Persona.Data.PageSetupDataSource
            pageSetup = null;

            this.GetService<global::Velmelia.Interop.Persona.Services.ISettingsService>().GetSettings<global::Velmelia.Interop.Persona.Settings.DocumentSettings>();
            pageSetup = new global::Velmelia.Interop.Persona.Data.PageSetupDataSource(this);
            try
            {
                this.GetService<global::Velmelia.Interop.Persona.Services.IUserInterfaceService>().ShowPageSetupDialog(pageSetup);
            }
            finally
            {
                // Disposal sits in finally so the data source is released even if the dialog call
                // throws.
                if (pageSetup != null)
                {
                    ((global::System.IDisposable)pageSetup).Dispose();
                }
            }
        }
    }
}
