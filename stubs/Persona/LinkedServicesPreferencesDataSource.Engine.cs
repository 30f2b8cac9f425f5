// Stands in for the native engine: linking the Dropbox account hands the engine's Dropbox client
// to the service's sign-in, which reports the link through the linked services notification. The
// engine is not here and sign-in answers signed out: no sign-in starts and the account stays
// unlinked.

namespace Velmelia.Interop.Persona.Data
{
    public partial class LinkedServicesPreferencesDataSource
    {
        private void OnLinkDropbox(object parameter)
        {
        }
    }
}
