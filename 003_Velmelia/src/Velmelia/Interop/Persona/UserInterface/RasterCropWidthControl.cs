using Kernel.UnitValue;

using Velmelia.Interop.Persona.UserInterface;
using static Velmelia.Interop.Persona.UserInterface.RasterCropToolContextBarItems;

namespace Velmelia.Interop.Persona.UserInterface
{
    // Context bar items related to the raster crop tool
    internal class RasterCropWidthControl : UnitEditorContextBarItem
    {
        public RasterCropWidthControl() : base()
        {
            // Width is edited to one decimal place.
            Precision = 1;
            // Starts in pixels until a unit change replaces the output unit.
            SetOutputUnitType(UnitType.Pixels);
        }
    }
}
