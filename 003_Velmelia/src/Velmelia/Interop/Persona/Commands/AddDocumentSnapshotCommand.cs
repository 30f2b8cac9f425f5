using Velmelia.Interop.Persona;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Adds a snapshot of the current document.
    /// </summary>
    public class AddDocumentSnapshotCommand : Command
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool CanExecute(object parameter)
        {
            // Disabled when no document is open, since a snapshot needs one.
            if (GetCurrentDocument() == null)
            {
                return false; // Are we in a context where this command makes sense?
            }
            return true;
        }
    }
}
