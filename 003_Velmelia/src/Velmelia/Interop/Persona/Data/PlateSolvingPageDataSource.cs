using System;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data context of the plate solving page. The plate solving controller reaches it
    /// through the handle kept in PlateSolvingDataSourceRoot; the page turns its notifications on
    /// only while it is visible.
    /// </summary>
    public class PlateSolvingPageDataSource : DataSource
    {
        private bool m_installed;

        public PlateSolvingPageDataSource()
            : base(Application.Current)
        {
        }

        /// <summary>
        /// True while the page follows changes.
        /// </summary>
        public virtual bool IsInstalled
        {
            get { return m_installed; }
        }

        /// <summary>
        /// Repeated calls with the same value do nothing.
        /// </summary>
        public void InstallNotifications([MarshalAs(UnmanagedType.U1)] bool install)
        {
            if (m_installed != install)
            {
                m_installed = install;
                OnPropertyChanged(nameof(IsInstalled));
            }
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                InstallNotifications(false);
            }
            base.Dispose(disposing);
        }
    }
}
