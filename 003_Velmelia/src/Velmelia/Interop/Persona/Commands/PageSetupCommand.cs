using System;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Command to show the Page Setup dialog
    /// </summary>
    public class PageSetupCommand : Command
    {
        /// <summary>
        /// Can the command execute?
        /// </summary>
        /// <returns>True if the command can execute</returns>
        public override bool CanExecute(object parameter)
        {
            // Only available for documents without artboards
            bool bResult = this.GetCurrentDocument() != null && !this.GetCurrentDocument().HasArtboards;
            // Keeps the command alive until the document checks have completed.
            GC.KeepAlive(this);
            return bResult;
        }

        /// <summary>
        /// Execute the command.
        /// </summary>
        /// <param name="parameter">Command parameter</param>
        public override void Execute(object parameter)
        {
            // Reads the document settings before the dialog is shown.
            DocumentSettings documentSettings = this.GetService<ISettingsService>().GetSettings<DocumentSettings>();
            // The data source is disposed as soon as the dialog call returns, so the dialog must
            // not keep using it afterwards.
            using (PageSetupDataSource dataSource = new PageSetupDataSource(this))
            {
                this.GetService<IUserInterfaceService>().ShowPageSetupDialog(dataSource);
            }
            GC.KeepAlive(this);
        }
    }
}
