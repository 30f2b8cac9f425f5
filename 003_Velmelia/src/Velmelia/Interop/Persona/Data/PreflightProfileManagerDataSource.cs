
namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Behind the preflight profile manager dialog, which binds to it and disposes it when it
    /// closes.
    /// </summary>
    public class PreflightProfileManagerDataSource : DataSource
    {
        public PreflightProfileManagerDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
    }
}
