namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the 32-bit preview page, made when the page is shown and disposed when
    /// it is hidden.
    /// </summary>
    public class Preview32BitPageDataSource : DataSource
    {
        public Preview32BitPageDataSource()
        {
        }
    }
}
