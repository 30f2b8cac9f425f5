/*
 * Always-enabled command that opens the paragraph page: Execute ignores its parameter and asks the
 * IPageService from GetService to show the studio page named "ParagraphPage".
 */
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Commands
{
    internal class ShowParagraphPageCommand : Command
    {
        public override string IconName => "paragraph_page";

        public override bool CanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// The page name string must match the name the page service knows.
        /// </summary>
        public override void Execute(object parameter)
        {
            GetService<IPageService>().ShowStudioPage("ParagraphPage");
        }
    }
}
