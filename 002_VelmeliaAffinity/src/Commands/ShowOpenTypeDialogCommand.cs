using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Opens the OpenType features dialog; enablement comes from the base view command.
    /// </summary>
    public class ShowOpenTypeDialogCommand : ViewCommand
    {
        public override void Execute(object parameter)
        {
            Application.Current.GetService<Services.PanelService>().ShowOpenTypeDialog();
        }
    }
}
