
namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Behind the blend options dialog, which binds to it.
    /// </summary>
    public class BlendOptionsDataSource : DataSource
    {
        public BlendOptionsDataSource(Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
    }
}
