/*
 * Declares a checkable command with the icon name "darken" that can run at any time.
 */
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona.UserInterface
{
    class ToggleDarkenBorderCommand: Command
    {
        public override bool CanExecute(object parameter)
        {
            // The parameter is ignored.
            return true;
        }

        public override string IconName
        {
            get
            {
                return "darken";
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

}
