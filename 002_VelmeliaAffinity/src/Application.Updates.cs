using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Velmelia.Affinity.UI.Dialogs;
using Velmelia.Interop.Persona;

namespace Velmelia.Affinity
{
    /// <summary>
    /// The web services, the update check, the beta's reset, and the import of content files.
    /// </summary>
    public abstract partial class Application
    {
        private WebServicesInterface m_wsInterface;
        private volatile AppUpdateInfo m_pendingUpdate;

        /// <summary>
        /// The program's way to the web services.
        /// </summary>
        public WebServicesInterface WsInterface
        {
            get
            {
                if (m_wsInterface == null)
                {
                    m_wsInterface = new WebServicesInterface();
                }
                return m_wsInterface;
            }
        }

        #region Updates

        /// <summary>
        /// True when the last update check found an update.
        /// </summary>
        public bool HasPendingUpdate => m_pendingUpdate != null;

        /// <summary>
        /// Checks for an update away from the UI thread, and keeps what it finds for
        /// PromptForUpdateIfAvailable. A program that does not check for its own updates finds
        /// none.
        /// </summary>
        public override Task<bool> ForceCheckForUpdates()
        {
            if (UpdateCheckDisabled)
            {
                return Task.FromResult(false);
            }
            WebServicesInterface wsInterface = WsInterface;
            return Task.Run(() =>
            {
                AppUpdateInfo update = wsInterface.CheckForUpdate();
                m_pendingUpdate = update;
                return update != null;
            });
        }

        /// <summary>
        /// Shows the update dialog for the update that the last check found; false when there is
        /// none.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool PromptForUpdateIfAvailable()
        {
            AppUpdateInfo update = m_pendingUpdate;
            if (update == null)
            {
                return false;
            }
            UpdateDialog dialog = new UpdateDialog();
            dialog.UpdateInfo = update;
            dialog.Owner = MainWindow;
            dialog.ShowDialog();
            return true;
        }

        /// <summary>
        /// The version that the update brings, as the update dialog shows it.
        /// </summary>
        public string GetUpdateVersionString(AppUpdateInfo updateInfo)
        {
            return updateInfo != null ? updateInfo.Version : string.Empty;
        }

        #endregion

        #region Beta reset

        /// <summary>
        /// Whether a release (not beta) edition of a version 2 product is installed, whose data a
        /// beta could copy. The release editions are known by their installer's records, which
        /// this program does not read, so none is found.
        /// </summary>
        public bool IsAnyV2ReleaseAppInstalled => false;

        /// <summary>
        /// The space, in bytes, that copying the release editions' data would take beyond what
        /// this program's data takes now; hasEnoughSpace is cleared when the disk lacks it. With
        /// no release edition found there is nothing to copy: 0, and the disk has room.
        /// </summary>
        public ulong EstimateAdditionalSpaceRequiredToCopyFromRelease(ref bool hasEnoughSpace)
        {
            return 0;
        }

        /// <summary>
        /// Ends the program, removes its data folder (its settings, workspaces and content) once
        /// everything has been saved, and starts it again in its first-run state. With
        /// resetToRelease the release editions' data would then be copied in; none is found (see
        /// IsAnyV2ReleaseAppInstalled), so the reset is the same.
        /// </summary>
        public void RestartSuiteAndResetToFactory(bool resetToRelease)
        {
            string dataDirectory = ApplicationDataDirectory;
            string programPath = FullPath;
            // Exit is raised after OnExit has saved the settings and workspaces, so what is
            // removed is not written again.
            Exit += (sender, e) =>
            {
                if (Directory.Exists(dataDirectory))
                {
                    Directory.Delete(dataDirectory, true);
                }
                Process.Start(new ProcessStartInfo(programPath) { UseShellExecute = false });
            };
            Shutdown();
        }

        #endregion

        /// <summary>
        /// Imports the content files (brushes, assets, styles, palettes, macros) as one batch.
        /// </summary>
        public void ImportAffinityFilesBatch(string[] fileNames)
        {
            if (fileNames == null || fileNames.Length == 0)
            {
                return;
            }
            ContentImporter.ImportFiles(fileNames);
        }
    }
}
