namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the tone map persona's overlays page, made when the page is shown and disposed when it is hidden.
    /// </summary>
    public class ToneMapOverlaysPageDataSource : DataSource
    {
        public ToneMapOverlaysPageDataSource()
        {
        }
    }
}
