using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Creates a layer from a snapshot of the current document.
    /// </summary>
    public class CreateLayerFromSnapshotCommand : Command
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool CanExecute(object parameter)
        {
            // Disabled when no document is open, since the snapshot belongs to one.
            if (GetCurrentDocument() == null)
            {
                return false; // Are we in a context where this command makes sense?
            }
            return true;
        }
    }
}
