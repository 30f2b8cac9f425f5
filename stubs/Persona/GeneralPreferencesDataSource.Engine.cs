// Stands in for the native engine: the half of the general preferences page's data source that
// installs and removes the engine's notifications of preference changes. The engine is not here:
// no notification is installed.
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    public partial class GeneralPreferencesDataSource
    {
        public void InstallNotifications([MarshalAs(UnmanagedType.U1)] bool install)
        {
        }
    }
}
