/*
 * Always-enabled command that opens the text frame page: Execute ignores its parameter and has the
 * IPageService show the studio page named "TextFramePage".
 */
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Commands
{
    internal class ShowTextFramePageCommand : Command
    {
        public override string IconName => "textframe_page";

        public override bool CanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// The page name string must match the name the page service knows.
        /// </summary>
        public override void Execute(object parameter)
        {
            GetService<IPageService>().ShowStudioPage("TextFramePage");
        }
    }
}
