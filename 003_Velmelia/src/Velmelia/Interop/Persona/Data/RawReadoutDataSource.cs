
namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Behind the raw readout on the toolbar, which makes one each time it is shown and binds to it.
    /// </summary>
    public class RawReadoutDataSource : DataSource
    {
        public RawReadoutDataSource()
        {
        }
    }
}
