using Velmelia.Interop.Persona.UserInterface;
using Kernel.UnitValue;

// Context bar items related to the raster crop tool
namespace Velmelia.Interop.Persona.UserInterface
{
    internal class RasterCropDPIControl : UnitEditorContextBarItem
    {
        public RasterCropDPIControl() : base()
        {
            Precision = 1;
            // Resolution always stays in DPI, because unit changes never reach this control.
            SetOutputUnitType(UnitType.DPI);
            // Narrow minimum width, since this field holds only a short number.
            MinWidth = 30;
        }
    }
}
