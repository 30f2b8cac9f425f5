
namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Behind the camera details panel, which makes one each time it is shown and binds to it.
    /// </summary>
    public class CameraDetailsDataSource : DataSource
    {
        public CameraDetailsDataSource()
        {
        }
    }
}
