namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the status area's word count: which part of the text it counts.
    /// </summary>
    public partial class WordCountDataSource : DataSource
    {
        private StoryCountType m_countType = StoryCountType.CurrentPage;

        public WordCountDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        /// <summary>
        /// The part of the text that the count is taken over.
        /// </summary>
        public virtual StoryCountType CountType
        {
            get { return m_countType; }
            set
            {
                if (m_countType != value)
                {
                    m_countType = value;
                    OnPropertyChanged("CountType");
                }
            }
        }
    }
}
