namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the graphics card page. It follows the engine's graphics card state
    /// only while Update is given true, which the page does while it is visible.
    /// </summary>
    public partial class GpuPageDataSource : DataSource
    {
        public GpuPageDataSource()
        {
        }
    }
}
