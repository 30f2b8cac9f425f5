namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the pinning page. It follows the document only while notifications are
    /// registered, which the page does while it is visible.
    /// </summary>
    public partial class PinningDataSource : DataSource
    {
        /// <summary>
        /// The pages the pinning page can show, one for each way an item is pinned.
        /// </summary>
        public enum Page
        {
            Unpin,
            Float,
            Inline
        }

        public PinningDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
    }
}
