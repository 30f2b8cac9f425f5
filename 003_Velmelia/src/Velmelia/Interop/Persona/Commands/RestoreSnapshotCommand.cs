/*
 * Command that can execute only while a current document exists; otherwise CanExecute returns
 * false.
 */
namespace Velmelia.Interop.Persona.Commands
{
    public class RestoreSnapshotCommand : Command
    {
        public override bool CanExecute(object parameter)
        {
            if (GetCurrentDocument() == null)
            {
                return false;
            }

            return true;
        }
    }
}
