
namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Behind the page navigation bar: the document view whose pages it steps through, the page
    /// number being typed, and scrolling page by page.
    /// </summary>
    public partial class PageNavigationDataSource : DataSource
    {
        private IDocumentView m_contextView;

        public PageNavigationDataSource(Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        /// <summary>
        /// The view whose pages the bar shows.
        /// </summary>
        public IDocumentView ContextView
        {
            get { return m_contextView; }
            set
            {
                if (m_contextView != value)
                {
                    m_contextView = value;
                    OnPropertyChanged("ContextView");
                }
            }
        }
    }
}
