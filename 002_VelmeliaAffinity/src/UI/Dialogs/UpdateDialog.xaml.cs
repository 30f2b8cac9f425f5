/*
 * Offers an available update to the running app and either opens the download page in a browser,
 * when a full download is required, or installs the package in place through
 * PackageManager.AddPackageAsync. For an in-place install, the click handler puts the UI into a
 * busy state and InstallUpdate starts the deployment, registers the process for restart and arms a
 * 10-second watchdog that each progress report restarts. Progress and completion callbacks are
 * marshalled to the UI thread, where they update the progress controls and m_status. OnClosing
 * reads m_status to block closing while the install is queued or running. Failures and timeouts go
 * through ShowError, which re-enables the buttons and resets the status to None.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Velmelia.Affinity;
using Velmelia.Affinity.Resources;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Workspaces;
using Windows.Foundation;
using Windows.Management.Deployment;
using CloudServicesHelpers = Velmelia.Interop.Persona.Services.CloudServicesHelpers;

namespace Velmelia.Affinity.UI.Dialogs
{
    public partial class UpdateDialog : AffinityDialog
    {
        /// <summary>
        /// Written only on the UI thread by the dispatched callbacks and ShowError. OnClosing uses
        /// it to decide whether the window may close.
        /// </summary>
        private InstallStatus m_status = InstallStatus.None;

        /// <summary>
        /// The pending deployment. The timeout handler keeps it so it can cancel it.
        /// </summary>
        private IAsyncOperationWithProgress<DeploymentResult, DeploymentProgress> m_operation = null;
        /// <summary>
        /// Watchdog that fires when no progress report arrives within its interval. It is created
        /// anew on each install attempt.
        /// </summary>
        private DispatcherTimer m_timeoutTimer = null;

        /// <summary>
        /// Win32 call that registers this process to be restarted if Windows terminates it. The
        /// forced shutdown during deployment can do that.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern int RegisterApplicationRestart([MarshalAs(UnmanagedType.LPWStr)]string commandLineArgs, int Flags);

        public UpdateDialog()
        {
            InitializeComponent();
            this.Title = Affinity.Application.Current.Name;

            // The text is filled on Loaded, not in the constructor, because UpdateInfo is a
            // settable property. The caller must assign it before the dialog loads.
            this.Loaded += (s, e) =>
            {
                string currentVersion = Affinity.Application.Current.GetCurrentVersionString();
                string availableVersion = Affinity.Application.Current.GetUpdateVersionString(UpdateInfo);

                // Standard update flows:
                captionTextBlock.Text = StringTable.UpdateAvailableCaption;
                // Only the full-download case relabels the install button; otherwise the label set
                // in the markup stays.
                if (UpdateInfo.FullDownloadRequired)
                {
                    descriptionTextBlock.Text = string.Format(StringTable.DownloadAvailableDescription, currentVersion, availableVersion);
                    installButton.Content = StringTable.UpdateDialog_Download;
                }
                else
                {
                    descriptionTextBlock.Text = string.Format(StringTable.UpdateAvailableDescription, currentVersion, availableVersion);
                }
            };
        }


        /// <summary>
        /// Gets or sets the available update information.
        /// </summary>
        public AppUpdateInfo UpdateInfo { get; set; }

        /// <summary>
        /// Prevent dialog from being closed if the operation is in progress.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            // The flag is assigned after the base call, so only the install state decides whether
            // closing proceeds. Closing is blocked while the install is queued or in progress.
            e.Cancel = (m_status == InstallStatus.Queued || m_status == InstallStatus.InProgress);
        }

        private void InstallButton_Click(object sender, RoutedEventArgs e)
        {
            if (UpdateInfo.FullDownloadRequired)
            {
                Affinity.Application.Current.ShowBrowserWithTracking(
                    UpdateInfo.Uri,
                    CloudServicesHelpers.TrackedWebPageId.FullUpdateDownload,
                    Affinity.Application.Current.VersionName
                );
                // The browser path finishes at once, so the dialog closes with true without
                // tracking any install state.
                this.Close(true);
            }
            else
            {
                progressTextBlock.Text = StringTable.UpdateDialog_CalculatingDownload;
                progressBar.IsIndeterminate = true;
                progressTextBlock.Visibility = Visibility.Visible;
                progressBar.Visibility = Visibility.Visible;
                // Both buttons stay disabled until ShowError re-enables them or the dialog closes
                // on success, so a second install cannot start meanwhile.
                installButton.IsEnabled = false;
                notNowButton.IsEnabled = false;

                try
                {
                    InstallUpdate();
                }
                catch (Exception ex)
                {
                    // Catches exceptions thrown while starting the install, such as a malformed
                    // update URI rejected by new Uri. Errors reported later arrive through the
                    // Completed handler instead.
                    Logger.WriteLine($"Error: Failed to install update:\n    {ex.Message}");
                    Logger.Flush();
                    ShowError(StringTable.UpdateDialog_UnknownError);
                }
            }
        }

        private void ShowError(string text)
        {
            progressTextBlock.Text = text;
            progressTextBlock.Visibility = Visibility.Visible;
            progressBar.Visibility = Visibility.Visible;
            progressBar.IsIndeterminate = false;
            progressBar.Value = 0;
            installButton.IsEnabled = true;
            notNowButton.IsEnabled = true;
            m_status = InstallStatus.None;
        }

        private void NotNowButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close(false);
        }

        private void InstallUpdate()
        {
            m_status = InstallStatus.None;

            // A new timer is made on each attempt, so a retry after ShowError starts with a fresh
            // watchdog.
            m_timeoutTimer = new DispatcherTimer();
            m_timeoutTimer.Interval = TimeSpan.FromSeconds(10);
            m_timeoutTimer.Tick += (s, e) =>
            {
                // On a timeout the deployment is cancelled first. Its Completed callback then sees
                // Canceled and skips a second error message.
                m_operation.Cancel();
                m_timeoutTimer.Stop();
                Logger.WriteLine("Error: Failed to install update (timeout)");
                Logger.Flush();
                ShowError(StringTable.UpdateDialog_TimeoutError);
            };

            var mgr = new PackageManager();
            Uri[] dependencyPackageUris = new Uri[] { };
            // ForceApplicationShutdown lets the deployment close running processes of the package,
            // including this app. ForceUpdateFromAnyVersion allows the package to be installed
            // whatever version is present.
            DeploymentOptions deploymentOptions = DeploymentOptions.ForceApplicationShutdown | DeploymentOptions.ForceUpdateFromAnyVersion;

            m_operation = mgr.AddPackageAsync(
                new Uri(UpdateInfo.Uri),
                dependencyPackageUris,
                deploymentOptions
            );

            Logger.WriteLine($"Update started => {UpdateInfo.Uri}\n    Status: {m_operation.Status}\n    ErrorCode: {(m_operation.ErrorCode == null ? "(null)" : m_operation.ErrorCode.Message)}");
            Logger.Flush();

            // A non-null error code right after the call means the request failed at once. The
            // method returns before registering a restart or starting the watchdog.
            if (m_operation.ErrorCode != null)
            {
                ShowError(StringTable.UpdateDialog_UnknownError);
                return;
            }

            RegisterApplicationRestart(null, 0);
            m_timeoutTimer.Start();

            // Deployment callbacks arrive off the UI thread, so every handler body is posted to
            // the Dispatcher before it touches controls or fields.
            m_operation.Progress = new AsyncOperationProgressHandler<DeploymentResult, DeploymentProgress>((s, progress) =>
            {
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    Logger.WriteLine($"Update progress: {progress.percentage} ({progress.state})");
                    Logger.Flush();
                    // Stop then Start restarts the 10-second countdown. The IsEnabled check keeps
                    // a timer that has already fired from being re-armed by a late report.
                    if (m_timeoutTimer.IsEnabled)
                    {
                        m_timeoutTimer.Stop();
                        m_timeoutTimer.Start();
                    }
                    if (progress.state == DeploymentProgressState.Queued)
                    {
                        // The caption and bar mode are set only on entering Queued, so repeated
                        // Queued reports leave the UI as it is.
                        if (m_status != InstallStatus.Queued)
                        {
                            progressTextBlock.Text = StringTable.UpdateDialog_Queued;
                            progressBar.IsIndeterminate = true;
                        }
                        m_status = InstallStatus.Queued;
                    }
                    else if (progress.state == DeploymentProgressState.Processing)
                    {
                        // A zero percentage is shown as an indeterminate download phase. Any other
                        // value, for example 42, sets the bar to 42 and formats it into the
                        // installing text.
                        if (progress.percentage == 0)
                        {
                            progressBar.IsIndeterminate = true;
                            progressTextBlock.Text = StringTable.UpdateDialog_DownloadingBlocks;
                        }
                        else
                        {
                            progressBar.IsIndeterminate = false;
                            progressTextBlock.Text = string.Format(StringTable.UpdateDialog_Installing, progress.percentage);
                            progressBar.Value = progress.percentage;
                        }
                        m_status = InstallStatus.InProgress;
                    }
                }));
            });

            m_operation.Completed = new AsyncOperationWithProgressCompletedHandler<DeploymentResult, DeploymentProgress>((s, status) =>
            {
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    Logger.WriteLine($"Update completed\n    Status: {status}");
                    Logger.Flush();
                    m_timeoutTimer.Stop();
                    // Any outcome other than Completed leaves the dialog open. A cancel comes only
                    // from the timeout, which has already shown its error.
                    if (status != AsyncStatus.Completed)
                    {
                        // A cancel comes from the timeout, which has already shown its error.
                        if (status != AsyncStatus.Canceled)
                        {
                            ShowError(StringTable.UpdateDialog_UnknownError);
                        }
                        return;
                    }

                    // Setting Completed before Close matters: OnClosing cancels only for Queued or
                    // InProgress, so the close goes through.
                    m_status = InstallStatus.Completed;
                    progressBar.IsIndeterminate = false;
                    progressBar.Value = 100;
                    this.Close(true);
                }));
            });
        }

        /// <summary>
        /// Only Queued and InProgress block closing. ShowError returns the state to None.
        /// </summary>
        private enum InstallStatus
        {
            None,
            Queued,
            InProgress,
            Completed
        }
    }
}
