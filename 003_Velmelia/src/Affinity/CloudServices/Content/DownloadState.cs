namespace Affinity.CloudServices.Content
{
    /// <summary>
    /// Where a content pack stands in being looked up, transferred, installed or uninstalled, or
    /// why it cannot be installed at all.
    /// </summary>
    public enum DownloadState
    {
        ObtainingInformationPackAvailable,
        ObtainingInformationPackRequiresUpdate,
        ObtainingInformationPackUnavailable,
        ObtainingInformationPackTransferring,
        TransferringAssetsPending,
        TransferringAssetsPackTransferring,
        InstallingAssetsTransferringPack,
        InstallingAssetsPackTransferFinished,
        InstallingAssetsPackTransferFailed,
        InstallingAssetsRequestDenied,
        UninstallingAssetsPackUnavailable,
        UninstallingAssetsRequestDenied,
        NotInstallablePackUnsyncable,
        NotInstallableMachineOSNotSupported,
        NotInstallableAppNotSupported,
    }
}
