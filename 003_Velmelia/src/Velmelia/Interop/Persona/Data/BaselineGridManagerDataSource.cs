
namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Behind the baseline grid manager dialog, which binds its editors to it.
    /// </summary>
    public class BaselineGridManagerDataSource : DataSource
    {
        public BaselineGridManagerDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
    }
}
