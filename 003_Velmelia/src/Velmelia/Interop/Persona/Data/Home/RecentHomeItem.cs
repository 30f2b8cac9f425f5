/*
 * Recent-file entry on the home screen, built on UrlHomeItem as a non-template item with a
 * last-access value and a pin state. Filter applies the pinned-only switch first and then a
 * case-insensitive substring search over title and path. CreateDocument opens the file if it is
 * still on disk; otherwise it asks the user whether to drop the stale path from the recent-files
 * settings. IsValid runs the same existence test without opening anything or showing a prompt.
 */
using System;
using System.IO;

using Velmelia.Interop.Persona.Settings;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Data.Home
{
    public class RecentHomeItem : UrlHomeItem
    {
        /// <summary>
        /// Stored as a boxed ValueType set only by the constructor, so a reader must know the
        /// concrete type to unbox it.
        /// </summary>
        private ValueType m_lastAccessed;
        private bool m_pinned;

        /// <summary>
        /// The false passed to the base marks this entry as not a template.
        /// </summary>
        public RecentHomeItem(int id, HomeCategory parent, string title, string path, ValueType lastAccessTime, bool isPinned) : base(id, parent, title, path, false)
        {
            m_lastAccessed = lastAccessTime;
            m_pinned = isPinned;
        }

        public virtual bool IsPinned
        {
            get { return m_pinned; }
            set
            {
                if (!Equals(m_pinned, value))
                {
                    m_pinned = value;
                    OnPropertyChanged("IsPinned");
                }
            }
        }

        public virtual ValueType LastAccessed
        {
            get { return m_lastAccessed; }
        }

        public override bool Filter(string filterText, bool pinned)
        {
            if (pinned && !m_pinned)
            {
                return false;
            }

            if (!string.IsNullOrEmpty(filterText))
            {
                // Title and Path are used without null checks here, so both must be non-null
                // whenever a filter string is given.
                bool result = Title.IndexOf(filterText, StringComparison.CurrentCultureIgnoreCase) >= 0 ||
                        Path.IndexOf(filterText, StringComparison.CurrentCultureIgnoreCase) >= 0;
                GC.KeepAlive(this);

                return result;
            }

            GC.KeepAlive(this);
            return true;
        }

        public override bool CreateDocument()
        {
            // An empty path goes straight to the missing-file branch without touching the disk.
            if (!string.IsNullOrEmpty(Path) && File.Exists(Path))
            {
                Application.Current.GetService<IDocumentViewService>().LoadDocument(Path, true, false, false);
            }
            else
            {
                var userInterfaceService = Application.Current.GetService<IUserInterfaceService>();
                var strings = Application.Current.GetService<IStringService>();
                // If either service is unavailable, the missing file is ignored without a prompt.
                if (null != userInterfaceService && null != strings)
                {
                    // The missing path is formatted into the localized text; only a Yes answer
                    // removes it from the recent list.
                    if (userInterfaceService.ShowMessage(strings.GetString("OpenRecentDocument_FileNotFoundMessageCaption"), string.Format(strings.GetString("OpenRecentDocument_FileNotFoundMessageText"), Path), MessageChoice.YesNo, MessageIcon.Information) == MessageChoice.Yes)
                    {
                        var mru = Application.Current.GetService<ISettingsService>().GetSettings<IMruSettings>();
                        mru.RemovePath(Path);
                    }
                };
            }

            GC.KeepAlive(this);
            // Returns true whether the file was opened or reported missing.
            return true;
        }

        public bool IsValid()
        {
            bool result = !string.IsNullOrEmpty(Path) && File.Exists(Path);
            GC.KeepAlive(this);
            return result;
        }
    }
}
