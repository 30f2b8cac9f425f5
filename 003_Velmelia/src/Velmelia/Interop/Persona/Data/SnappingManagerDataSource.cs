
namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Behind the snapping manager's presets menu, which the manager opens with this as its Tag
    /// and which the engine fills when it opens.
    /// </summary>
    public partial class SnappingManagerDataSource : DataSource
    {
        public SnappingManagerDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
    }
}
