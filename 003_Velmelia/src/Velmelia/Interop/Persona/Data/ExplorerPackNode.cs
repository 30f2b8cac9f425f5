using System;
using System.Collections.Generic;
using System.Windows.Input;

using Affinity.CloudServices.Content;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// View-model node for one content pack. Most setters raise a change notification only when the
    /// value differs, and null to non-null counts as a change. The transfer state drives the button
    /// icon, tooltip, progress flags and enabled state.
    /// </summary>
    public class ExplorerPackNode : ExplorerNode, IDisposable
    {
        private readonly NativeBuffer m_packUid;
        private string m_iconName;
        private string m_iconTooltip;
        private string m_name;
        private string m_storeUrl;
        private ulong m_totalSize;

        private DownloadState m_transferState;
        private SortedSet<int> m_kinds;
        private bool m_matchesFilter;
        private SortedSet<AppIdentifier> m_compatibleApps;
        private string m_downloadFailureReason;
        private double m_transferProgress;
        private ulong m_transferBytesTransferred;
        private ulong m_transferBytesTotal;
        private bool m_deliveryOptimised;
        private string m_transferPercentLabel;
        private bool m_actionButtonEnabled;
        private string m_actionButtonIcon;
        private string m_actionButtonTooltip;
        private bool m_progressIsVisible;
        private bool m_progressIsIndeterminate;
        private bool m_isHighlighted;
        private ICommand m_actionCommand;

        public delegate void PostUninstallationPromptDelegate();

        public override void SetFilter( Filter newFilter )
        {
            // The base filter is stored first so GetFilter below returns the new one.
            base.SetFilter(newFilter);

            // An empty kind list matches every pack. Otherwise at least one of the pack's kinds
            // must be in it, and the search text then narrows the match.
            if ((GetFilter().Kinds.Count <= 0) || (GetFilter().Kinds.Overlaps(m_kinds) == true))
            {
                // Empty search text matches. Otherwise Name must contain the text, compared
                // ordinally and ignoring case. A null Name gives a null index, which compares
                // false, so it never matches non-empty text.
                if (string.IsNullOrEmpty(GetFilter().SearchText))
                {
                    m_matchesFilter = true;
                }
                else if (Name?.IndexOf( GetFilter().SearchText, StringComparison.OrdinalIgnoreCase ) >= 0)
                {
                    m_matchesFilter = true;
                }
                else
                {
                    m_matchesFilter = false;
                }
            }
            else
            {
                m_matchesFilter = false;
            }
        }

        public override bool MatchesFilter => m_matchesFilter;

        /// <summary>
        /// False only for the two states where the OS or the app is not supported. Every other
        /// state, including unsyncable, counts as compatible.
        /// </summary>
        public bool IsCompatibleWithSuite => m_transferState != DownloadState.NotInstallableMachineOSNotSupported && m_transferState != DownloadState.NotInstallableAppNotSupported;
        public virtual bool IsCompatibleWithApp { get; set; } = false;

        /// <summary>
        /// Computes a 0..1 fraction truncated to whole percent. For 1,234 of 5,000 bytes: 123,400 /
        /// 5,000 = 24, then 0.24. A zero total leaves progress at 0 instead of dividing by zero.
        /// </summary>
        public void RecalculateTransferProgress()
        {
            double progress = 0.0;
            ulong bytesTotal = m_transferBytesTotal;
            if ( bytesTotal != 0 )
            {
                // Integer division happens before the conversion to double, so fractions of a
                // percent are dropped.
                progress = m_transferBytesTransferred * 100 / bytesTotal / 100.0;
            }

            CurrentTransferProgress = progress;
        }

        /// <summary>
        /// Writes the field directly, so CurrentTransferBytesTransferred raises no notification;
        /// only progress and its label update. A negative delta cast to ulong wraps, so under
        /// unchecked arithmetic the addition subtracts its magnitude.
        /// </summary>
        public void ApplyTransferProgressDelta(long deltaBytes)
        {
            m_transferBytesTransferred += (ulong)deltaBytes;
            RecalculateTransferProgress();
        }

        /// <summary>
        /// The enabled state depends on connectivity, so it is refreshed before the base handler
        /// runs.
        /// </summary>
        public override void OnNetworkReachabilityChanged()
        {
            UpdateActionButtonState();
            base.OnNetworkReachabilityChanged();
        }

        #region Properties

        #region View-model Bound Data

        /// <summary>
        /// Gets the Family Icon's name (without path or extension) to be displayed in the Thumbnail
        /// </summary>
        public virtual string IconName { get => m_iconName; private set
            {
                if (m_iconName == null ? value != null : !m_iconName.Equals(value))
                {
                    m_iconName = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets the Tooltip to display for the Family Icon
        /// </summary>
        public virtual string IconTooltip
        {
            get => m_iconTooltip;
            private set
            {
                if (m_iconTooltip == null ? value != null : !m_iconTooltip.Equals(value))
                {
                    m_iconTooltip = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets the Name of the Pack
        /// </summary>
        public virtual string Name { get => m_name; private set
            {
                if (m_name == null ? value != null : !m_name.Equals(value))
                {
                    m_name = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets the URL source for the store representation of the current Pack
        /// </summary>
        public virtual string StoreUrl { get => m_storeUrl; private set
            {
                if (m_storeUrl == null ? value != null : !m_storeUrl.Equals(value))
                {
                    m_storeUrl = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets the size in bytes of the pack
        /// </summary>
        public virtual ulong TotalSize { get => m_totalSize; private set
            {
                if (!UInt64.Equals(m_totalSize, value))
                {
                    m_totalSize = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets the current transfer state of the pack
        /// </summary>
        public DownloadState CurrentTransferState { get => m_transferState; set
            {
                if (m_transferState != value)
                {
                    // The field is set before the helpers run because they switch on it. The
                    // percent label is not refreshed here and only changes on the next progress
                    // assignment.
                    m_transferState = value;
                    OnPropertyChanged();
                    // A state change is also announced as a change to IsVisible.
                    OnPropertyChanged( nameof( IsVisible ) );
                    UpdateActionButtonIcon();
                    UpdateActionButtonState();
                }
            }
        }

        /// <summary>
        /// Gets the set of applications which surface contents from this pack.
        /// </summary>
        public virtual SortedSet<AppIdentifier> CompatibleApps { get => m_compatibleApps; private set
            {
                // SortedSet.Equals is reference equality, so assigning a new set with the same
                // apps still raises a notification.
                if (m_compatibleApps == null ? value != null : !m_compatibleApps.Equals( value ))
                {
                    m_compatibleApps = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets an (ordered) list of icon names corresponding to all applications which surface contents from this pack.
        /// </summary>
        public List<string> CompatibleAppIconNames
        {
            get
            {
                // Built afresh on each read, in the set's sort order. Apps other than the three
                // listed add no icon. CompatibleApps must be set before this is read.
                var output = new List<string>();
                foreach (AppIdentifier app in CompatibleApps)
                {
                    switch (app)
                    {
                        case AppIdentifier.Designer:
                            output.Add( "DrawPersona" );
                            break;

                        case AppIdentifier.Photo:
                            output.Add( "PhotoPersona" );
                            break;

                        case AppIdentifier.Publisher:
                            output.Add( "PublisherPersona" );
                            break;
                    }
                }
                return output;
            }
        }

        /// <summary>
        /// Gets the reason for download failure
        /// </summary>
        public virtual string DownloadFailureReason { get => m_downloadFailureReason; private set
            {
                if (m_downloadFailureReason == null ? value != null : !m_downloadFailureReason.Equals(value))
                {
                    m_downloadFailureReason = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets the number of bytes currently transferred in the current transfer operation
        /// </summary>
        public virtual ulong CurrentTransferBytesTransferred { get => m_transferBytesTransferred; private set
            {
                if (!UInt64.Equals(m_transferBytesTransferred, value))
                {
                    m_transferBytesTransferred = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets the total number of bytes of the current transfer operation
        /// </summary>
        public virtual ulong CurrentTransferBytesTotal { get => m_transferBytesTotal; set
            {
                if (!UInt64.Equals(m_transferBytesTotal, value))
                {
                    m_transferBytesTotal = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets the current transfer progress (normalized double)
        /// </summary>
        public double CurrentTransferProgress
        {
            get => m_transferProgress;
            set
            {
                // There is no equality check here, so every assignment rewrites the label and
                // raises a notification.
                m_transferProgress = value;

                // Obtaining, installing and uninstalling states show a caption instead of a
                // number.
                switch ( m_transferState )
                {
                    case DownloadState.ObtainingInformationPackTransferring:
                        TransferPercentLabel = Application.Current.GetString( "UserStatus_ContentExplorer_TransferState_ObtainingUri_Caption" );
                        break;

                    case DownloadState.InstallingAssetsTransferringPack:
                    case DownloadState.InstallingAssetsPackTransferFinished:
                        TransferPercentLabel = Application.Current.GetString( "UserStatus_ContentExplorer_TransferState_Installing_Caption" );
                        break;

                    case DownloadState.UninstallingAssetsPackUnavailable:
                    case DownloadState.UninstallingAssetsRequestDenied:
                        TransferPercentLabel = Application.Current.GetString( "UserStatus_ContentExplorer_TransferState_Uninstalling_Caption" );
                        break;

                    default:
                        // Culture-formatted whole percent, so 0.24 shows as 24%.
                        TransferPercentLabel = value.ToString( "P0" );
                        break;
                }

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets whether the current Pack is Delivery Optimised
        /// </summary>
        public virtual bool DeliveryOptimised { get => m_deliveryOptimised; private set
            {
                if (!Boolean.Equals(m_deliveryOptimised, value))
                {
                    m_deliveryOptimised = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets the size in bytes of the pack
        /// </summary>
        public string TotalSizeLabel
        {
            get
            {
                string result;
                // A zero size gives an empty label instead of "0". The TotalSize setter announces
                // only its own name, so no notification is raised for this label.
                ulong total = m_totalSize;
                if (total != 0)
                {
                    result = ContentExplorerDataSource.FileSizeConverter(total);
                }
                else
                {
                    result = "";
                }
                return result;
            }
        }

        /// <summary>
        /// Gets the current transfer progress represented as a percentage
        /// </summary>
        public virtual string TransferPercentLabel { get => m_transferPercentLabel; private set
            {
                if (m_transferPercentLabel == null ? value != null : !m_transferPercentLabel.Equals(value))
                {
                    m_transferPercentLabel = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets whether the current Action Button is enabled
        /// </summary>
        public virtual bool ActionButtonEnabled { get => m_actionButtonEnabled; private set
            {
                if (!Boolean.Equals(m_actionButtonEnabled, value))
                {
                    m_actionButtonEnabled = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets the Icon to be displayed on the current Action Button
        /// </summary>
        public virtual string ActionButtonIcon { get => m_actionButtonIcon; private set
            {
                if (m_actionButtonIcon == null ? value != null : !m_actionButtonIcon.Equals(value))
                {
                    m_actionButtonIcon = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets the Action Button's Tooltip
        /// </summary>
        public virtual string ActionButtonTooltip { get => m_actionButtonTooltip; private set
            {
                if (m_actionButtonTooltip == null ? value != null : !m_actionButtonTooltip.Equals(value))
                {
                    m_actionButtonTooltip = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets whether the Progress Bar is visible
        /// </summary>
        public virtual bool ProgressIsVisible { get => m_progressIsVisible; private set
            {
                if (!Boolean.Equals(m_progressIsVisible, value))
                {
                    m_progressIsVisible = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets whether the Progress Bar is Intederminate
        /// </summary>
        public virtual bool ProgressIsIndeterminate { get => m_progressIsIndeterminate; private set
            {
                if (!Boolean.Equals(m_progressIsIndeterminate, value))
                {
                    m_progressIsIndeterminate = value;
                    OnPropertyChanged();
                }
            }
        }

        #endregion

        #region View-model Unbound Data

        /// <summary>
        /// Gets or sets whether the item is currently highlighted via search
        /// </summary>
        public virtual bool IsHighlighted
        {
            get => m_isHighlighted;
            set
            {
                if (!Boolean.Equals(m_isHighlighted, value))
                {
                    m_isHighlighted = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the command to run when the Action Button is tapped
        /// </summary>
        public virtual ICommand ActionCommand { get => m_actionCommand; set { m_actionCommand = value; } }

        #endregion

        #endregion

        #region Helpers
        
        /// <summary>
        /// States not listed keep the previous icon, tooltip and progress flags.
        /// ProgressIsIndeterminate is set only where the bar is shown, so a hidden bar keeps its
        /// last value.
        /// </summary>
        private void UpdateActionButtonIcon()
        {
            switch ( m_transferState )
            {
                case DownloadState.ObtainingInformationPackAvailable:
                    ActionButtonIcon = "ws_pack_download_complete";
                    ActionButtonTooltip = Application.Current.GetString( "UserStatus_ContentExplorer_TransferState_Complete_Pack" );
                    ProgressIsVisible = false;
                    break;

                case DownloadState.ObtainingInformationPackRequiresUpdate:
                    ActionButtonIcon = "ws_pack_download_partial";
                    ActionButtonTooltip = Application.Current.GetString( "UserStatus_ContentExplorer_TransferState_HasUpdate_Pack" );
                    ProgressIsVisible = false;
                    break;

                case DownloadState.ObtainingInformationPackUnavailable:
                case DownloadState.TransferringAssetsPending:
                    ActionButtonIcon = "ws_pack_download";
                    ActionButtonTooltip = Application.Current.GetString( "UserStatus_ContentExplorer_TransferState_Pending_Pack" );
                    ProgressIsVisible = false;
                    break;

                case DownloadState.ObtainingInformationPackTransferring:
                    // No icon is shown while the progress bar is visible.
                    ActionButtonIcon = null;
                    ActionButtonTooltip = Application.Current.GetString( "UserStatus_ContentExplorer_TransferState_ObtainingUri_Pack" );
                    ProgressIsVisible = true;
                    ProgressIsIndeterminate = true;
                    break;

                case DownloadState.TransferringAssetsPackTransferring:
                    ActionButtonIcon = null;
                    ActionButtonTooltip = Application.Current.GetString( "UserStatus_ContentExplorer_TransferState_InProgress_Pack" );
                    ProgressIsVisible = true;
                    ProgressIsIndeterminate = false;
                    break;

                case DownloadState.InstallingAssetsTransferringPack:
                case DownloadState.InstallingAssetsPackTransferFinished:
                    ActionButtonIcon = null;
                    ActionButtonTooltip = Application.Current.GetString( "UserStatus_ContentExplorer_TransferState_Installing_Pack" );
                    ProgressIsVisible = true;
                    ProgressIsIndeterminate = true;
                    break;

                case DownloadState.InstallingAssetsPackTransferFailed:
                    ActionButtonIcon = "ws_pack_download_failed";
                    ActionButtonTooltip = Application.Current.GetString( "UserStatus_ContentExplorer_TransferState_Failed_Pack" );
                    ProgressIsVisible = false;
                    break;

                case DownloadState.InstallingAssetsRequestDenied:
                    ActionButtonIcon = "ws_pack_download_unsupported";
                    ActionButtonTooltip = Application.Current.GetString( "UserStatus_ContentExplorer_TransferState_Blocked_Pack" );
                    ProgressIsVisible = false;
                    break;

                case DownloadState.UninstallingAssetsPackUnavailable:
                case DownloadState.UninstallingAssetsRequestDenied:
                    ActionButtonIcon = null;
                    ActionButtonTooltip = Application.Current.GetString( "UserStatus_ContentExplorer_TransferState_Uninstalling_Pack" );
                    ProgressIsVisible = true;
                    ProgressIsIndeterminate = true;
                    break;

                case DownloadState.NotInstallablePackUnsyncable:
                    ActionButtonIcon = "ws_pack_download_unsyncable";
                    ActionButtonTooltip = Application.Current.GetString( "UserStatus_ContentExplorer_TransferState_Unsyncable_Pack" );
                    ProgressIsVisible = false;
                    break;

                case DownloadState.NotInstallableMachineOSNotSupported:
                case DownloadState.NotInstallableAppNotSupported:
                    ActionButtonIcon = "ws_pack_download_unsupported";
                    ActionButtonTooltip = Application.Current.GetString( "UserStatus_ContentExplorer_TransferState_Unsupported_Pack_Vague" );
                    ProgressIsVisible = false;
                    break;
            }
        }

        private void UpdateActionButtonState()
        {
            // When online, the button is always enabled, whatever the state.
            if ( Application.Current.HasNetworkConnectivity )
            {
                ActionButtonEnabled = true;
            }
            else
            {
                // When offline, only the states listed below keep the button enabled. Every other
                // state disables it.
                switch ( m_transferState )
                {
                    case DownloadState.ObtainingInformationPackAvailable:
                    case DownloadState.InstallingAssetsPackTransferFailed:
                    case DownloadState.InstallingAssetsRequestDenied:
                    case DownloadState.NotInstallablePackUnsyncable:
                    case DownloadState.NotInstallableAppNotSupported:
                    case DownloadState.NotInstallableMachineOSNotSupported:
                    case DownloadState.TransferringAssetsPackTransferring:
                        ActionButtonEnabled = true;
                        break;

                    default:
                        ActionButtonEnabled = false;
                        break;
                }
            }
        }

        private void OpenStoreUrl()
        {
            // Does nothing when no store URL is set. The second argument is always passed as
            // empty.
            if (!string.IsNullOrEmpty(m_storeUrl))
            {
                Application.Current.GetService<IUserInterfaceService>().ShowBrowser(m_storeUrl, "");
            }
        }

        #endregion

        public void Initialize()
        {
        }

        protected virtual void Dispose( bool disposing )
        {
            // The native pack uid buffer is released only on explicit disposal, not when disposing
            // is false.
            if ( disposing )
            {
                ((IDisposable)m_packUid).Dispose();
            }
        }

        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }
    }
}
