namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the layer effects dialog: the effect items shown there belong to it.
    /// </summary>
    public class EffectsDataSource : DataSource
    {
        public EffectsDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
    }
}
