using Velmelia.Affinity.Services;
using Velmelia.Interop.Persona.Commands;
namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Shows the data merge manager panel: the studio page over the data merge manager's data
    /// source.
    /// </summary>
    public class ShowDataMergeManagerCommand : ViewCommand
    {
        public override void Execute(object parameter)
        {
            Application.Current.GetService<PageService>().ShowStudioPage<UI.Studio.DataMergePage>();
        }
    }
}
