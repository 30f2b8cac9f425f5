namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the dialog that merges another document's pages into this one.
    /// </summary>
    public partial class MergeDocumentDataSource : DataSource
    {
        /// <summary>
        /// What made the last validation fail.
        /// </summary>
        public enum ErrorType
        {
            None,
            SourcePages,
            TargetPages,
        }

        private ErrorType m_error;

        public MergeDocumentDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        /// <summary>
        /// What made the last validation fail; None when it passed.
        /// </summary>
        public virtual ErrorType Error => m_error;
    }
}
