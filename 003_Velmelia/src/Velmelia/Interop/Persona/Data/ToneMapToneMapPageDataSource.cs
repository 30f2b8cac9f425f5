namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the tone map persona's tone mapping page, made when the page is shown and disposed when it is hidden.
    /// </summary>
    public class ToneMapToneMapPageDataSource : DataSource
    {
        public ToneMapToneMapPageDataSource()
        {
        }
    }
}
