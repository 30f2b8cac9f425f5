// Stands in for the native engine: the half of the document details panel's data source that
// installs and removes the engine's notifications of changes to the document's details. The
// engine is not here: no notification is installed.
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    public partial class DocumentDetailsDataSource
    {
        public void InstallNotifications([MarshalAs(UnmanagedType.U1)] bool install)
        {
        }
    }
}
