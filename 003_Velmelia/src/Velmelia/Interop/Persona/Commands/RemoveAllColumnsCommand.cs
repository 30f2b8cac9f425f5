/*
 * Declares an always-enabled command: CanExecute returns true for any parameter.
 */
namespace Velmelia.Interop.Persona.Commands
{
    internal class RemoveAllColumnsCommand : Command
    {
        public override bool CanExecute(object parameter)
        {
            return true;
        }
    }
}
