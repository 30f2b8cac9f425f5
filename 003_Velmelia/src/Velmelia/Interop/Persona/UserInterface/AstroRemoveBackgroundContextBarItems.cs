/*
 * Four context-bar item sets for astro stack tools differ from their shared base only in the tool
 * type that GetPreferredToolType returns: hand, zoom, crop or bad pixel map. Everything else each
 * set shows or does comes from the base class.
 */
namespace Velmelia.Interop.Persona.UserInterface
{
    public class AstroStackHandToolContextBarItems : AstroStackToolContextBarItems
    {
        public override ToolType GetPreferredToolType()
        {
            return ToolType.AstroStackHand;
        }
    }

    public class AstroStackZoomToolContextBarItems : AstroStackToolContextBarItems
    {
        public override ToolType GetPreferredToolType()
        {
            return ToolType.AstroStackZoom;
        }
    }

    public class AstroStackCropToolContextBarItems : AstroStackToolContextBarItems
    {
        public override ToolType GetPreferredToolType()
        {
            return ToolType.AstroStackCrop;
        }
    }

    public class AstroStackBadPixelToolContextBarItems : AstroStackToolContextBarItems
    {
        public override ToolType GetPreferredToolType()
        {
            return ToolType.AstroStackBadPixelMap;
        }
    }
}
