/*
 * Brings up the ParagraphPage studio page through the page service; the command is always enabled
 * because CanExecute returns true whatever the document state.
 */
using Velmelia.Affinity.Services;
using Velmelia.Affinity.UI.Studio;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Affinity.Commands
{
    public class ShowParagraphPageCommand : Command
    {
        public override bool CanExecute(object parameter)
        {
            return true;
        }

        public override void Execute(object parameter)
        {
            PageService pageService = Application.Current.GetService<PageService>();
            pageService.ShowStudioPage<ParagraphPage>();
        }
    }
}
