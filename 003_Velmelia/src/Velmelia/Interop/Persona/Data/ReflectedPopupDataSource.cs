namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of a popup whose content the engine's reflection describes.
    /// </summary>
    public class ReflectedPopupDataSource : DataSource
    {
        public ReflectedPopupDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
    }
}
