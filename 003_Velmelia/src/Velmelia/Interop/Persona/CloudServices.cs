/*
 * Declares delegate types for event handlers, each taking the sending object and an event-args
 * type matched to one event. They cover content atom store changes, the sync lifecycle of content
 * items, sharing token changes, storage quota changes, and signals that sync status or content
 * warnings need refreshing.
 */
namespace Velmelia.Interop.Persona
{
    public delegate void CloudSvcsContentAtomStoreChangedHandler(object sender, CloudSvcsContentAtomStoreChangedEventArgs e);
    /// <summary>
    /// These four sync handlers share one signature shape and differ only in which event-args class
    /// they receive.
    /// </summary>
    public delegate void CloudSvcsContentItemSyncCancelledHandler(object sender, CloudSvcsContentItemSyncCancelledEventArgs e);
    public delegate void CloudSvcsContentItemSyncCompleteHandler(object sender, CloudSvcsContentItemSyncCompleteEventArgs e);
    public delegate void CloudSvcsContentItemSyncFailedHandler(object sender, CloudSvcsContentItemSyncFailedEventArgs e);
    public delegate void CloudSvcsContentItemSyncStartedHandler(object sender, CloudSvcsContentItemSyncStartedEventArgs e);
    public delegate void CloudSvcsContentSharingTokenCreatedHandler(object sender, CloudSvcsContentSharingTokenCreatedEventArgs e);
    public delegate void CloudSvcsContentSharingTokenDeletedHandler(object sender, CloudSvcsContentSharingTokenDeletedEventArgs e);
    public delegate void CloudSvcsContentSharingTokenUpdatedHandler(object sender, CloudSvcsContentSharingTokenUpdatedEventArgs e);
    public delegate void CloudSvcsStorageQuotaChangedHandler(object sender, CloudSvcsStorageQuotaChangedEventArgs e);
    public delegate void ContentSyncStatusRequiresUpdateHandler(object sender, ContentSyncStatusRequiresUpdateEventArgs e);
    public delegate void ContentWarningsRequireUpdateHandler(object sender, ContentWarningsRequireUpdateEventArgs e);
}
