// Stands in for the native engine: the content sync preferences read the account's content sync
// settings and storage quota from the engine's cloud services, hand each edited setting back to
// them (automatic downloads and their limits, content sync on or off, syncing new categories, the
// sync status indicator), and ask whether the account holds a content sync subscription. The
// engine is not here, the user is signed out and nothing is paid for: there is no subscription,
// the settings keep what they hold and no setting reaches an account.

namespace Velmelia.Interop.Persona.Data
{
    public partial class ContentSyncPreferencesDataSource
    {
        public bool HasCsSubscription
        {
            get { return false; }
        }

        private void Update()
        {
        }

        private void OnAutoDownloadPsChanged()
        {
        }

        private void OnAutoDownloadLimitPsChanged()
        {
        }

        private void OnEnableCsChanged()
        {
        }

        private void OnAutoSyncNewCatsChanged()
        {
        }

        private void OnAutoDownloadCsChanged()
        {
        }

        private void OnAutoDownloadLimitCsChanged()
        {
        }

        private void OnSyncStatusIndicatorModeCsChanged()
        {
        }
    }
}
