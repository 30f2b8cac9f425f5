using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Affinity.Commands
{
    using Application = Velmelia.Interop.Persona.Application;

    /// <summary>
    /// Brings the find and replace studio panel into view; always enabled, as the other show-page
    /// commands are.
    /// </summary>
    public class ShowFindAndReplacePageCommand : Command
    {
        public override bool CanExecute(object parameter)
        {
            return true;
        }

        public override void Execute(object parameter)
        {
            Application.Current.GetService<Services.PageService>().ShowStudioPage<UI.Studio.FindAndReplacePage>();
        }
    }
}
