using System.Windows.Controls;

namespace Velmelia.Interop.Persona.Controls
{
    /// <summary>
    /// The image element that shows a raster image source (a RasterImageSource is a bitmap
    /// source), stretched as its Stretch says.
    /// </summary>
    public class RasterImage : Image
    {
    }
}
