namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of a palette of swatches.
    /// </summary>
    public partial class SwatchPaletteDataSource : DataSource
    {
        public SwatchPaletteDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
    }
}
