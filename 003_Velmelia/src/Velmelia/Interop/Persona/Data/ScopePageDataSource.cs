namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the scopes page, made when the page is shown and disposed when it is hidden.
    /// </summary>
    public class ScopePageDataSource : DataSource
    {
        public ScopePageDataSource()
        {
        }
    }
}
