/*
 * Opens the spelling options dialog through the panel service.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Affinity.Commands
{
    public class ShowSpellingOptionsCommand : Command
    {
        /// <summary>
        /// Enabled only while GetCurrentDocument returns a document, so the dialog cannot be opened
        /// with none open.
        /// </summary>
        public override bool CanExecute(object parameter)
        {
            return GetCurrentDocument() != null;
        }

        public override void Execute(object parameter)
        {
            Services.PanelService panelService = Application.Current.GetService<Services.PanelService>();
            panelService.ShowSpellingOptionsDialog();
        }

    }
}
