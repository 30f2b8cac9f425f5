/*
 * Home entry for a document reached by a file path, optionally a template. Filter does a
 * case-insensitive substring search over title and path and ignores the pinned switch.
 * CreateDocument passes the path to the document view service along with IsTemplate. The thumbnail
 * can be assigned through its write-only property or delivered by a BackgroundWorker through
 * OnRunWorkerCompleted, which also clears the worker reference; disposal cancels any worker and
 * disposes the thumbnail.
 */
using System;
using System.ComponentModel;
using System.IO;

using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Data.Home
{
    public partial class UrlHomeItem : DocumentHomeItem
    {
        private string m_iconName;
        private string m_path;
        private RasterImageSource m_thumbnail;
        private bool m_fileExists;
        private bool m_hasLoadedThumbnail;
        private bool m_isStorePath;
        private bool m_isTemplate;
        /// <summary>
        /// Non-null while a thumbnail worker may still be running; cleared on completion or
        /// disposal.
        /// </summary>
        private BackgroundWorker m_bgw;

        /// <summary>
        /// An entry for the file at the path; a template opens as a new untitled document.
        /// </summary>
        public UrlHomeItem(int id, HomeCategory parent, string title, string path, bool isTemplate)
            : base(id, parent, title)
        {
            m_path = path;
            m_isTemplate = isTemplate;
        }

        public virtual string Path
        {
            get { return m_path; }
        }

        public virtual bool IsStorePath
        {
            get { return m_isStorePath; }
        }

        public virtual bool IsTemplate
        {
            get { return m_isTemplate; }
        }

        public virtual string IconName
        {
            get { return m_iconName; }
            set
            {
                if (!Equals(m_iconName, value))
                {
                    m_iconName = value;
                    OnPropertyChanged("IconName");
                }
            }
        }

        public string FormattedTitle
        {
            get
            {
                // Only templates use the stripped name: "Card.doc" gives "(T) Card". Any other
                // item returns Title unchanged and drops the stripped value.
                string result = System.IO.Path.GetFileNameWithoutExtension(Title);
                GC.KeepAlive(this);

                if (IsTemplate)
                {
                    result = $"(T) {result}";
                }
                else
                {
                    result = Title;
                }

                return result;
            }
        }

        /// <summary>
        /// Write-only; every assignment raises PropertyChanged, even when the same image is
        /// assigned again.
        /// </summary>
        public RasterImageSource Thumbnail
        {
            set
            {
                m_thumbnail = value;
                OnPropertyChanged("Thumbnail");
            }
        }

        public override bool CanEdit
        {
            // Store-path entries cannot be edited.
            get { return !m_isStorePath; }
        }

        public override bool Filter(string filterText, bool pinned)
        {
            if (!string.IsNullOrEmpty(filterText))
            {
                // Title and Path must be non-null whenever a filter string is given.
                bool result = Title.IndexOf(filterText, StringComparison.CurrentCultureIgnoreCase) >= 0 ||
                        Path.IndexOf(filterText, StringComparison.CurrentCultureIgnoreCase) >= 0;
                GC.KeepAlive(this);

                return result;
            }

            GC.KeepAlive(this);
            return true;
        }

        /// <summary>
        /// Opens the file and adds it to the recent list; a template opens as an untitled copy.
        /// </summary>
        public override bool CreateDocument()
        {
            Application.Current.GetService<IDocumentViewService>().LoadDocument(Path, true, false, IsTemplate);
            GC.KeepAlive(this);
            return true;
        }

        protected override void DisposeManagedResources()
        {
            if (m_bgw != null)
            {
                // CancelAsync only signals the worker; the reference is dropped at once without
                // waiting for the worker to stop.
                m_bgw.CancelAsync();
                m_bgw = null;
            }

            if (m_thumbnail != null)
            {
                m_thumbnail.Dispose();
                m_thumbnail = null;
            }
        }

        protected void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            m_bgw = null;
            // e.Result is read only on success, because reading it after an error rethrows that
            // error.
            if (e.Error == null && !e.Cancelled)
            {
                // The as cast yields null for a result of another type, which clears the
                // thumbnail.
                m_thumbnail = e.Result as RasterImageSource;
                OnPropertyChanged("Thumbnail");
                GC.KeepAlive(this);
            }
            else
            {
                GC.KeepAlive(this);
            }
        }
    }
}
