/*
 * Declares a checkable command with the icon name "reveal" that can run at any time, whatever
 * parameter it receives.
 */
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona.UserInterface
{
    // /////////////////////////////////////////////////////////////////////////////

    class ToggleRevealCanvasCommand : Command
    {
        public override bool CanExecute(object parameter)
        {
            // Execution is never blocked here.
            return true;
        }

        public override string IconName
        {
            get
            {
                return "reveal";
            }
        }

        public override bool IsCheckable
        {
            get
            {
                return true;
            }
        }


    };
};
