
namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Behind the snapping manager: the snapping options of the current document, and its presets
    /// menu, which the manager opens with this as its Tag.
    /// </summary>
    public partial class SnappingManagerDataSource : DataSource
    {
        public SnappingManagerDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
    }
}
