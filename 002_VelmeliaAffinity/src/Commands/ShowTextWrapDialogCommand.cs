/*
 * Opens the text wrap dialog through the panel service, and is enabled only while a current
 * document exists.
 */
using System.Windows;
using Velmelia.Affinity.Services;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Affinity.Commands
{
    internal class ShowTextWrapDialogCommand : Command
    {
        public override bool CanExecute(object parameter)
        {
            return GetCurrentDocument() != null;
        }

        public override void Execute(object parameter)
        {
            var panelService = Application.Current.GetService<PanelService>();
            panelService.ShowTextWrapDialog();
        }

        /// <summary>
        /// A fixed icon name reported through the base command.
        /// </summary>
        public override string IconName => "editwrapsettings";
    }
}
