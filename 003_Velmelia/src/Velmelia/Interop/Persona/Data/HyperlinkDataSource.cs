using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the hyperlinks page: the document's hyperlinks and those selected in the
    /// page's list. It follows the document only while the page is visible.
    /// </summary>
    public partial class HyperlinkDataSource : DataSource
    {
        private bool m_isVisible;
        private List<HyperlinkEntry> m_selectedHyperlinks = new List<HyperlinkEntry>();
        private readonly ObservableCollection<HyperlinkEntry> m_hyperlinks = new ObservableCollection<HyperlinkEntry>();

        public HyperlinkDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        /// <summary>
        /// Is the page visible; showing it connects the page to the document's hyperlinks and
        /// hiding it disconnects it.
        /// </summary>
        public virtual bool IsVisible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_isVisible; }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_isVisible != value)
                {
                    m_isVisible = value;
                    if (value)
                    {
                        Connect();
                    }
                    else
                    {
                        Disconnect();
                    }
                    OnPropertyChanged("IsVisible");
                }
            }
        }

        /// <summary>
        /// The document's hyperlinks as the engine read them last, which the page lists.
        /// </summary>
        public virtual ObservableCollection<HyperlinkEntry> Hyperlinks
        {
            get { return m_hyperlinks; }
        }

        /// <summary>
        /// The hyperlinks selected in the page's list; never null.
        /// </summary>
        public virtual List<HyperlinkEntry> SelectedHyperlinks
        {
            get { return m_selectedHyperlinks; }
            set
            {
                if (m_selectedHyperlinks != value)
                {
                    m_selectedHyperlinks = value ?? new List<HyperlinkEntry>();
                    OnPropertyChanged("SelectedHyperlinks");
                }
            }
        }

        /// <summary>
        /// Follows the document's hyperlinks and their data, and reads them now.
        /// </summary>
        void Connect()
        {
            InteropService interopService = GetService<InteropService>();
            if (interopService != null)
            {
                interopService.HyperlinkChangedNotification += OnHyperlinkChanged;
                interopService.HyperlinkDataChangedNotification += OnHyperlinkDataChanged;
            }
            ReadHyperlinks();
        }

        void Disconnect()
        {
            InteropService interopService = GetService<InteropService>();
            if (interopService != null)
            {
                interopService.HyperlinkChangedNotification -= OnHyperlinkChanged;
                interopService.HyperlinkDataChangedNotification -= OnHyperlinkDataChanged;
            }
        }

        void ReadHyperlinks()
        {
            m_hyperlinks.Clear();
            FillHyperlinks(m_hyperlinks);
        }

        private void OnHyperlinkChanged(object sender, HyperlinkChangedNotificationEventArgs e)
        {
            ReadHyperlinks();
        }

        private void OnHyperlinkDataChanged(object sender, HyperlinkDataChangedNotificationEventArgs e)
        {
            ReadHyperlinks();
        }
    }
}
