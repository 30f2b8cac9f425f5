// Stands in for the native engine: the sync status of a synced item or collection is read from the
// engine's cloud services (its names, dates, status, access level, sharing, icon and preview), and
// its commands have them revoke the item's public shares or uninstall it. The engine is not here
// and the user is signed out: nothing is synced, so the status keeps what it holds, nothing can be
// uninstalled and no command reaches an account.

namespace Velmelia.Interop.Persona.Data
{
    public partial class ContentSyncStatusDataSource
    {
        private void Update()
        {
        }

        private void RevokePublicShares(object parameter)
        {
        }

        private bool CanUninstall(object parameter)
        {
            return false;
        }

        private void Uninstall(object parameter)
        {
        }
    }
}
