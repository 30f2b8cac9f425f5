namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the resource manager, which lists the resources the documents use; it
    /// shows one category of them at a time.
    /// </summary>
    public class ResourceManagerDataSource : DataSource
    {
        /// <summary>
        /// The resources the manager lists.
        /// </summary>
        public enum Category
        {
            AllResources,
            PremiumContent,
        }

        private Category m_category;

        public ResourceManagerDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider, Category category)
            : base(serviceProvider)
        {
            m_category = category;
        }

        /// <summary>
        /// The category shown.
        /// </summary>
        public virtual Category CurrentCategory => m_category;

        /// <summary>
        /// Shows another category of resources.
        /// </summary>
        public void SetCategory(Category category)
        {
            if (m_category != category)
            {
                m_category = category;
                OnPropertyChanged("CurrentCategory");
            }
        }

        /// <summary>
        /// The engine's resource manager changed the category it shows.
        /// </summary>
        internal void OnCategoryChanged()
        {
            OnPropertyChanged("CurrentCategory");
        }

        /// <summary>
        /// The engine filled the resource list anew: everything bound is read again.
        /// </summary>
        internal void OnPopulateResources()
        {
            OnPropertyChanged(string.Empty);
        }

        /// <summary>
        /// The engine checked the listed resources again (links found or lost): everything bound
        /// is read again.
        /// </summary>
        internal void OnRevisitResources()
        {
            OnPropertyChanged(string.Empty);
        }

        /// <summary>
        /// The selection of the document changed, and with it the resources it uses.
        /// </summary>
        internal void OnUpdateSelection()
        {
            OnPropertyChanged(string.Empty);
        }

        /// <summary>
        /// The engine made new thumbnails for the resources it names.
        /// </summary>
        internal unsafe void OnThumbnailsChanged(global::kjv* resources)
        {
            OnPropertyChanged(string.Empty);
        }
    }
}
