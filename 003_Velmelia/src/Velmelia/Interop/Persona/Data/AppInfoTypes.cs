/*
 * Enumerations for area choices and for raster and renderer blend modes. A mode named in both
 * blend mode enums carries the same number in each, so from 0 to 29 the two line up by value,
 * apart from the gap noted below.
 */
namespace Velmelia.Interop.Persona.Data
{
    public enum AreaType
    {
        Document = 0,
        Selection = 1,
        SelectionWithoutBackground = 2,
        Artboard = 3,

        /// <summary>
        /// Values from 4 on name page, spread and artboard ranges, apart from the first four
        /// choices.
        /// </summary>
        CurrentSpread = 4,
        CurrentPage = 5,
        AllPages = 6,
        Artboards = 7,
        OddPages = 8,
        EvenPages = 9
    }

    /// <summary>
    /// Unset (-1) marks a mode not yet chosen; RasterBlendMode's default constructor stores it.
    /// </summary>
    public enum RasterBlendModeType
    {
        Unset = -1,

        Normal = 0,
        Darken = 1,
        DarkerColor = 2,
        Multiply = 3,
        ColorBurn = 4,
        LinearBurn = 5,
        Lighten = 6,
        LighterColor = 7,
        Screen = 8,
        ColorDodge = 9,
        Add = 10,
        Overlay = 11,
        SoftLight = 12,
        HardLight = 13,
        VividLight = 14,
        PinLight = 15,
        LinearLight = 16,
        HardMix = 17,
        Difference = 18,
        Exclusion = 19,
        Subtract = 20,
        Hue = 21,
        Saturation = 22,
        Luminosity = 23,
        Color = 24,
        Average = 25,
        Negation = 26,
        Reflect = 27,
        Glow = 28,
        ContrastInvert = 29,
    }

    /// <summary>
    /// Unlike the raster list this has no 5 (LinearBurn), and it adds Erase, Mask and PassThrough
    /// from 30 up; None (-1) is what RendererBlendMode's default constructor stores.
    /// </summary>
    public enum RendererBlendModeType
    {
        None = -1,

        Normal = 0,
        Darken = 1,
        DarkerColor = 2,
        Multiply = 3,
        ColorBurn = 4,
        Lighten = 6,
        LighterColor = 7,
        Screen = 8,
        ColorDodge = 9,
        Add = 10,
        Overlay = 11,
        SoftLight = 12,
        HardLight = 13,
        VividLight = 14,
        PinLight = 15,
        LinearLight = 16,
        HardMix = 17,
        Difference = 18,
        Exclusion = 19,
        Subtract = 20,
        Hue = 21,
        Saturation = 22,
        Luminosity = 23,
        Color = 24,
        Average = 25,
        Negation = 26,
        Reflect = 27,
        Glow = 28,
        ContrastInvert = 29,
        Erase = 30,
        Mask = 31,
        PassThrough = 32,
    }
}
