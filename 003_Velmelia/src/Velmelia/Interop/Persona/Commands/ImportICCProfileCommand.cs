/*
 * Command whose CanExecute override keeps it enabled at all times.
 */
namespace Velmelia.Interop.Persona.Commands
{
    public class ImportICCProfileCommand: Command
    {
        public override bool CanExecute(object parameter)
        {
            return true;
        }
    }
}
