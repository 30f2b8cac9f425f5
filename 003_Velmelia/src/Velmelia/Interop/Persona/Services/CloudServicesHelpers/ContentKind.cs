/*
 * Names kinds of content; Unknown is 0 and so the default, and the rest count up in declaration
 * order to Test at 16.
 */
namespace Velmelia.Interop.Persona.Services.CloudServicesHelpers
{
    public enum ContentKind
    {
        Unknown,

        BrushCategory,
        AssetCategory,
        ObjectStyleCategory,
        Palette,
        MacroCategory,
        LutCategory,

        RasterBrush,
        VectorBrush,
        Asset,
        ObjectStyle,
        Fill,
        Macro,
        Template,
        Font,
        Resource,

        Test
    }
}
