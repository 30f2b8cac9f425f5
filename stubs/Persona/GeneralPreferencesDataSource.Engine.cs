// Stands in for the native engine: the half of the general preferences page's data source that
// installs and removes the engine's notifications of preference changes, and asks the engine
// whether an option changed since the page opened (such as the language) needs a restart. The
// engine is not here: no notification is installed and no option changes, so none needs a
// restart.
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    public partial class GeneralPreferencesDataSource
    {
        public void InstallNotifications([MarshalAs(UnmanagedType.U1)] bool install)
        {
        }

        public bool RequiresRestart()
        {
            return false;
        }
    }
}
