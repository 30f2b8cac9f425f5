using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Opens the convert notes dialog over the current document; enablement comes from the base view
    /// command.
    /// </summary>
    public class ShowConvertNotesDialogCommand : ViewCommand
    {
        public override void Execute(object parameter)
        {
            Application.Current.GetService<Services.PanelService>().ShowConvertNotesDialog();
        }
    }
}
