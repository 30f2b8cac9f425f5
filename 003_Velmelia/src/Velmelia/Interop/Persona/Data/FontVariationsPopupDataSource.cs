using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the popup that sets the variation axes of a variable font.
    /// </summary>
    public partial class FontVariationsPopupDataSource : DataSource
    {
        private bool m_lockOpen;

        public FontVariationsPopupDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        /// <summary>
        /// True while the user has pinned the popup open.
        /// </summary>
        public virtual bool LockOpen
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_lockOpen; }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_lockOpen != value)
                {
                    m_lockOpen = value;
                    OnPropertyChanged("LockOpen");
                }
            }
        }
    }
}
