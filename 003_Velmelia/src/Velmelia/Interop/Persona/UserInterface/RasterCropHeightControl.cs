using Velmelia.Interop.Persona.UserInterface;

using Kernel.UnitValue;

namespace Velmelia.Interop.Persona.UserInterface
{
    // Context bar items related to the raster crop tool
    internal class RasterCropHeightControl : UnitEditorContextBarItem
    {
        public RasterCropHeightControl() : base()
        {
            // Matches the width control so both sides show the same precision.
            Precision = 1;
            // Starts in pixels, like the width control.
            SetOutputUnitType(UnitType.Pixels);
        }
    }
}
