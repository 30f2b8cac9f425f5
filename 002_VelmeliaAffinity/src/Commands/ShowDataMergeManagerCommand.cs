using Velmelia.Affinity.Services;
using Velmelia.Interop.Persona.Commands;
namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Shows the data merge manager panel.
    /// </summary>
    public class ShowDataMergeManagerCommand : ViewCommand
    {
        public override void Execute(object parameter)
        {
            Application.Current.GetService<PanelService>().ShowDataMergeManager();
        }
    }
}
