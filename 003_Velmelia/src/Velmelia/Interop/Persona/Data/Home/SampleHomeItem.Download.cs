using System;
using System.ComponentModel;
using System.IO;

namespace Velmelia.Interop.Persona.Data.Home
{
    public partial class SampleHomeItem
    {
        /// <summary>
        /// Where the downloaded sample is kept and opened from: DownloadPath in SamplesDir.
        /// </summary>
        public virtual string LocalFilePath
        {
            get { return DownloadPath; }
        }

        /// <summary>
        /// Loads the cached preview image; null when it cannot be read.
        /// </summary>
        private RasterImageSource LoadPreview()
        {
            RasterImageSource preview = RasterImageSource.Create(LocalPreviewFilePath);
            GC.KeepAlive(this);
            return preview;
        }

        /// <summary>
        /// A finished transfer moves the temporary file into the samples folder and announces the
        /// sample; a cancelled or failed one deletes it. Either way the client is dropped, so the
        /// next BeginDownloadAsync starts a new transfer.
        /// </summary>
        private void Client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            m_client = null;
            m_downloadInProgress = false;

            bool completed = (e.Error == null) && !e.Cancelled;
            if (completed)
            {
                string localFilePath = LocalFilePath;
                if (File.Exists(localFilePath))
                {
                    File.Delete(localFilePath);
                }
                File.Move(m_tempFileName, localFilePath);
                FileExists = true;
            }
            else if (File.Exists(m_tempFileName))
            {
                File.Delete(m_tempFileName);
            }

            m_tempFileName = null;
            DownloadPercentage = 0;
            OnPropertyChanged("IsDownloadInProgress");

            if (completed)
            {
                SampleDownloaded?.Invoke(this, EventArgs.Empty);
            }

            GC.KeepAlive(this);
        }
    }
}
