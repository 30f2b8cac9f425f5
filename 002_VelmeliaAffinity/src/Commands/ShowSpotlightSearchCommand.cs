/*
 * Shows spotlight search through the user interface service, fetched from Application.Current on
 * every execution; CanExecute always returns true, so the command is never disabled.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.Commands
{
    public class ShowSpotlightSearchCommand : Command
    {
        public override bool CanExecute(object parameter)
        {
            return true;
        }

        public override void Execute(object parameter)
        {
            IUserInterfaceService uiService = Application.Current.GetService<IUserInterfaceService>();
            uiService.ShowSpotlightSearch();
        }

    }
}
