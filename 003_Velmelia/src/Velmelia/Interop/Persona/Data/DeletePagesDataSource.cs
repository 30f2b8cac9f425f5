namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the dialog that deletes pages: PageCount pages from the page numbered
    /// FromPage, one page of the first until InitWithCurrentSpread gives those of the current
    /// spread.
    /// </summary>
    public partial class DeletePagesDataSource : DataSource
    {
        private int m_fromPage = 1;
        private int m_pageCount = 1;

        public DeletePagesDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        public virtual int FromPage
        {
            get { return m_fromPage; }
            set
            {
                if (m_fromPage != value)
                {
                    m_fromPage = value;
                    OnPropertyChanged(nameof(FromPage));
                }
            }
        }

        public virtual int PageCount
        {
            get { return m_pageCount; }
            set
            {
                if (m_pageCount != value)
                {
                    m_pageCount = value;
                    OnPropertyChanged(nameof(PageCount));
                }
            }
        }

        /// <summary>
        /// Deletes the pages chosen.
        /// </summary>
        public void Commit()
        {
            Commit(FromPage, PageCount);
        }
    }
}
