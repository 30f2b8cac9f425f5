/*
 * Always-enabled command that opens the table page: Execute ignores its parameter and asks the
 * IPageService from GetService to show the studio page named "TablePage".
 */
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Commands
{
    internal class ShowTablePageCommand : Command
    {
        public override string IconName => "table_page";

        public override bool CanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// The page name string must match the name the page service knows.
        /// </summary>
        public override void Execute(object parameter)
        {
            GetService<IPageService>().ShowStudioPage("TablePage");
        }
    }
}
