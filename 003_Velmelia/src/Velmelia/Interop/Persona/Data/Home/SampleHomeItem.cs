/*
 * Downloadable sample document entry for the home screen. Its metadata properties raise
 * PropertyChanged on change, and it runs two WebClient downloads: the sample file, started by
 * BeginDownloadAsync, and its preview image, started lazily from the Preview getter. Both
 * downloads write to a temp file first. Local paths are built from the application data directory,
 * the platform name and the parent category's path, and reading them creates the folders as
 * needed. CreateDocument opens the local copy and, when lesson stages exist, also shows the learn
 * view.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;

namespace Velmelia.Interop.Persona.Data.Home
{
    public partial class SampleHomeItem : DocumentHomeItem
    {
        private string m_previewLocation;
        private string m_description;
        private string m_url;
        private string m_size;
        private string m_artist;
        private string m_artistUrl;

        /// <summary>
        /// Lesson stages; a non-empty collection makes CreateDocument also show the learn view.
        /// Disposed together with the item.
        /// </summary>
        private DisposableCollection<Stage> m_stages;
        private int m_downloadPercentage;
        private bool m_fileExists;

        /// <summary>
        /// Plain flag with no change notification.
        /// </summary>
        private bool m_isOpening;

        private bool m_downloadInProgress;

        /// <summary>
        /// A new Guid for each BeginDownloadAsync call that starts a client, passed to the cloud
        /// service to identify that download.
        /// </summary>
        private Guid m_downloadProcessId;

        public virtual string PreviewLocation
        {
            get { return m_previewLocation; }
            set
            {
                if (!Equals(m_previewLocation, value))
                {
                    m_previewLocation = value;
                    OnPropertyChanged("PreviewLocation");
                }
            }
        }

        public virtual string Description
        {
            get { return m_description; }
            set
            {
                if (!Equals(m_description, value))
                {
                    m_description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        public virtual string Url
        {
            get { return m_url; }
            set
            {
                if (!Equals(m_url, value))
                {
                    m_url = value;
                    OnPropertyChanged("Url");
                }
            }
        }

        public virtual string Size
        {
            get { return m_size; }
            set
            {
                if (!Equals(m_size, value))
                {
                    m_size = value;
                    OnPropertyChanged("Size");
                }
            }
        }

        public virtual string Artist
        {
            get { return m_artist; }
            set
            {
                if (!Equals(m_artist, value))
                {
                    m_artist = value;
                    OnPropertyChanged("Artist");
                }
            }
        }

        public virtual string ArtistUrl
        {
            get { return m_artistUrl; }
            set
            {
                if (!Equals(m_artistUrl, value))
                {
                    m_artistUrl = value;
                    OnPropertyChanged("ArtistUrl");
                }
            }
        }

        /// <summary>
        /// Updated from the WebClient progress event, as a percentage from 0 to 100.
        /// </summary>
        public virtual int DownloadPercentage
        {
            get { return m_downloadPercentage; }
            set
            {
                if (!Equals(m_downloadPercentage, value))
                {
                    m_downloadPercentage = value;
                    OnPropertyChanged("DownloadPercentage");
                }
            }
        }

        /// <summary>
        /// Backs CanOpen, so setting it enables or disables opening the sample.
        /// </summary>
        public virtual bool FileExists
        {
            get { return m_fileExists; }
            set
            {
                if (!Equals(m_fileExists, value))
                {
                    m_fileExists = value;
                    OnPropertyChanged("FileExists");
                }
            }
        }

        /// <summary>
        /// Read-only; BeginDownloadAsync sets the field and raises the notification for it by hand.
        /// </summary>
        public virtual bool IsDownloadInProgress
        {
            get { return m_downloadInProgress; }
        }

        public virtual bool IsOpening
        {
            get { return m_isOpening; }
            set { m_isOpening = value; }
        }

        public virtual string SamplesDir
        {
            get
            {
                // Builds <application data>\Samples\<platform full name>, plus the parent's path
                // when it is set; e.g. a parent path of "Photo" adds a final "Photo" folder.
                // Parent must be non-null.
                string samples = System.IO.Path.Combine(Application.Current.ApplicationDataDirectory, "Samples");
                samples = System.IO.Path.Combine(samples, Platform.Instance.GetFullName());
                if (!string.IsNullOrEmpty(Parent.Path))
                {
                    samples = System.IO.Path.Combine(samples, Parent.Path);
                }

                // Every read of this property creates the folder if it is missing.
                if (!Directory.Exists(samples))
                {
                    Directory.CreateDirectory(samples);
                }

                GC.KeepAlive(this);
                return samples;
            }
        }

        public virtual string SamplePreviewsDir
        {
            get
            {
                // Previews sit in a subfolder of SamplesDir that is also created on demand.
                string previews = System.IO.Path.Combine(SamplesDir, "Previews");
                if (!Directory.Exists(previews))
                {
                    Directory.CreateDirectory(previews);
                }

                GC.KeepAlive(this);
                return previews;
            }
        }

        public virtual string LocalPreviewFilePath
        {
            get
            {
                // The file name is the Url's hash code cast to uint, so it is written as plain
                // non-negative digits; e.g. a hash of -5 becomes 4294967291. The key is the Url,
                // not PreviewLocation.
                string p = System.IO.Path.Combine(SamplePreviewsDir, ((uint)Url.GetHashCode()).ToString());
                GC.KeepAlive(this);
                return p;
            }
        }

        public virtual string LocalMetadataFilePath
        {
            get
            {
                // LocalFilePath comes from the base class; see MakeLocalMetadataFilePath for the
                // derived name.
                string result = MakeLocalMetadataFilePath(LocalFilePath);
                GC.KeepAlive(this);
                return result;
            }
        }

        public virtual string DownloadPath
        {
            get
            {
                // Each '+' in the URL is read as a space before the text after the last slash is
                // taken; e.g. ".../My+Sample.doc" downloads to "My Sample.doc" in SamplesDir.
                string path = System.IO.Path.GetFileName(m_url.Replace('+', ' '));

                string result = System.IO.Path.Combine(SamplesDir, path);
                GC.KeepAlive(this);
                return result;
            }
        }


        public virtual event EventHandler SampleDownloaded;

        public RasterImageSource Preview
        {

            // Lazy. A cached local copy is loaded at once. Otherwise a download starts, unless one
            // is running, and null is returned; the loaded image is announced through
            // PropertyChanged when the download completes.
            get
            {
                if (m_preview == null)
                {
                    if (File.Exists(LocalPreviewFilePath))
                    {
                        m_preview = LoadPreview();
                    }
                    else if (m_tempPreviewFileName == null && Uri.IsWellFormedUriString(PreviewLocation, UriKind.Absolute))
                    {
                        BeginPreviewDownloadAsync();
                    }
                }

                return m_preview;
            }
            set
            {
                m_preview = value;
                OnPropertyChanged("Preview");
            }
        }

        public DisposableCollection<Stage> Stages
        {
            get { return m_stages; }
        }

        /// <summary>
        /// A sample can be opened only once its file is known to exist locally.
        /// </summary>
        public override bool CanOpen
        {
            get { return m_fileExists; }
        }

        /// <summary>
        /// One lesson step, pairing a video URL with HTML markup.
        /// </summary>
        public class Stage
        {
            public string VideoURL;
            public string HtmlMarkup;
        }

        public override bool Filter(string filterText, bool pinned)
        {
            bool result;

            if (!string.IsNullOrEmpty(filterText))
            {
                // Title, Description, Size and Artist must all be non-null when a filter string is
                // given; a match in any of them passes. The pinned argument is ignored, since
                // samples have no pin state.
                result = Title.IndexOf(filterText, StringComparison.CurrentCultureIgnoreCase) >= 0 ||
                        Description.IndexOf(filterText, StringComparison.CurrentCultureIgnoreCase) >= 0 ||
                        Size.IndexOf(filterText, StringComparison.CurrentCultureIgnoreCase) >= 0 ||
                        Artist.IndexOf(filterText, StringComparison.CurrentCultureIgnoreCase) >= 0;
            }
            else
            {
                result = true;
            }

            GC.KeepAlive(this);
            return result;
        }

        public void BeginDownloadAsync()
        {
            // The flag and a fresh id are set and announced before the client is touched, so the
            // UI shows the download as running at once.
            m_downloadInProgress = true;
            m_downloadProcessId = Guid.NewGuid();
            OnPropertyChanged("IsDownloadInProgress");
            if (m_client != null)
            {
                // With a client already present, this call only cancels the running download; it
                // does not start a new one.
                m_client.CancelAsync();
            }
            else
            {
                m_clientTimer = new Stopwatch();
                WebClient wc = new WebClient();
                m_client = wc;
                // Uses the system default proxy.
                wc.Proxy = WebRequest.DefaultWebProxy;
                m_client.DownloadProgressChanged += Client_DownloadProgressChanged;

                try
                {
                    m_tempFileName = System.IO.Path.GetTempFileName(); //don't save straight into the samples folder else we can't cancel properly
                    m_client.DownloadFileCompleted += Client_DownloadFileCompleted;
                    m_client.DownloadFileAsync(new Uri(Url), m_tempFileName);
                }
                catch (Exception e) when (e is ArgumentException || e is UriFormatException)
                {
                    m_client.CancelAsync();
                    m_client = null;
                    m_downloadInProgress = false;
                    OnPropertyChanged("IsDownloadInProgress");
                }
                var CloudService = Application.Current.GetService<CloudServicesService>();
                // Reached after the try block, so the cloud service receives the new id and
                // Description even when the start was rolled back.
                CloudService.OnLessonDownloadStarted(m_downloadProcessId, Description);
            }

            GC.KeepAlive(this);
        }

        private void Client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            DownloadPercentage = e.ProgressPercentage;
            // Raised again on each progress step so bindings on the in-progress state refresh
            // along with the percentage.
            OnPropertyChanged("IsDownloadInProgress");
        }

        private Stopwatch m_clientTimer;
        private WebClient m_client;
        private RasterImageSource m_preview;
        private string m_tempFileName;
        private string m_tempPreviewFileName;

        public override bool CreateDocument()
        {
            Application.Current.GetService<IDocumentViewService>().LoadDocument(LocalFilePath, false, true, true);

            // The learn view is shown only when at least one stage exists.
            if (m_stages != null && m_stages.Count > 0)
            {
                Application.Current.GetService<IUserInterfaceService>().ShowLearn(this);
            };

            return true;
        }

        private void BeginPreviewDownloadAsync()
        {
            // Like the sample itself, the preview is saved to a temp file and moved to its final
            // path on completion.
            WebClient wc = Application.Current.MakeWebClient(false);
            try
            {
                wc.Proxy = WebRequest.DefaultWebProxy;
                wc.DownloadFileCompleted += Client_DownloadPreviewFileCompleted;
                // The name is stored before the async start because the Preview getter reads it as
                // the in-flight marker.
                m_tempPreviewFileName = System.IO.Path.GetTempFileName();
                wc.DownloadFileAsync(new Uri(PreviewLocation), m_tempPreviewFileName);
            }
            catch (ArgumentException)
            {
                wc.CancelAsync();
                m_tempPreviewFileName = null;
            }

            GC.KeepAlive(this);
        }

        private void Client_DownloadPreviewFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            string temp = m_tempPreviewFileName;
            // Cleared first, whatever the outcome, so the next Preview read can retry after a
            // failure.
            m_tempPreviewFileName = null;
            if ((e.Error == null) && !e.Cancelled)
            {
                // File.Move throws if the destination exists, so when the preview is already in
                // place, for example from another item with the same Url, the temp copy is deleted
                // instead.
                if (File.Exists(LocalPreviewFilePath))
                {
                    File.Delete(temp);
                }
                else
                {
                    File.Move(temp, LocalPreviewFilePath);
                }
                m_preview = LoadPreview();
                // Announced so bindings read the Preview getter again, which now returns the
                // loaded image.
                OnPropertyChanged("Preview");
            }
            else if (File.Exists(temp))
            {
                // Failed or cancelled downloads leave no temp file behind.
                File.Delete(temp);
            }
        }

        public static string MakeLocalMetadataFilePath(string localFilePath)
        {
            const string dataExt = ".dat";
            string ext = System.IO.Path.GetExtension(localFilePath);
            // Appends ".dat" after the existing extension: "S\a.doc" becomes "S\a.doc.dat"; a path
            // with no extension simply gets ".dat"; a null path yields null.
            return System.IO.Path.ChangeExtension(localFilePath, ext + dataExt);
        }

        protected override void DisposeManagedResources()
        {
            if (m_preview != null)
            {
                m_preview.Dispose();
            }
            m_preview = null;
            if (m_stages != null)
            {
                m_stages.Dispose();
            }

            m_stages = null;

            // The preview and stages are released and nulled before the base cleanup runs.
            base.DisposeManagedResources();
        }
    }
}
