using Velmelia.Interop.Persona.Units;
using Kernel.UnitValue;

using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Interop.Persona.UserInterface
{
    // Context bar items related to the raster crop tool
    internal class RasterCropPixelSizeContextBarItem : LabelContextBarItem
    {
        /// <summary>
        /// A fixed floor keeps the label from resizing the bar as its text changes length.
        /// </summary>
        public RasterCropPixelSizeContextBarItem() : base()
        {
            // Constant minimum width
            MinWidth = 85;
        }
    }
}
