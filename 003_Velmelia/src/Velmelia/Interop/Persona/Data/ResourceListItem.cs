namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// ResourceManager specialised type of list items for display by list views etc.
    ///
    /// @ingroup CSHARP_DATA
    /// </summary>
    public class ResourceListItem : ReflectedCustomPlaceholderItem
    {
        /// <summary>
        /// Constructor for a resource list item.
        /// </summary>
        /// <param name="dataSource">The managed data source for a particular resource directory, to facilitate loading the directory contents on demand.</param>
        public ResourceListItem(ResourceManagerDataSource dataSource)
        {
            // The data source is stored as given, with no null check, so an item may exist without
            // one until DataSource is set.
            m_dataSource = dataSource;
        }

        /// <summary>
        /// Get / set for the managed resource directory datasource.
        /// </summary>
        public virtual ResourceManagerDataSource DataSource
        {
            get
            {
                return m_dataSource;
            }

            set
            {
                // Setting replaces the data source silently: no change notification is raised, so
                // bound views will not see the new value.
                m_dataSource = value;
            }
        }

        /// <summary>
        /// Managed data source for a particular resource directory.
        /// </summary>
        private ResourceManagerDataSource m_dataSource;
    }
}
