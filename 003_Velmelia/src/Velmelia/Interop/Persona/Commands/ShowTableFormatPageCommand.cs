/*
 * Always-enabled command that opens the table format page: Execute ignores its parameter and has
 * the IPageService show the studio page named "TableFormatPage".
 */
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Commands
{
    internal class ShowTableFormatPageCommand : Command
    {
        public override string IconName => "tableformat_page";

        public override bool CanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// The page name string must match the name the page service knows.
        /// </summary>
        public override void Execute(object parameter)
        {
            GetService<IPageService>().ShowStudioPage("TableFormatPage");
        }
    }
}
