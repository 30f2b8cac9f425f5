/*
 * Adjustment layer kinds, numbered implicitly from Levels at 0 through SaturationHueCurves at 25.
 */
namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// The kinds of adjustment layer, each with its own panel.
    /// </summary>
    public enum AdjustmentLayerType
    {
        /// <summary>
        /// Values follow declaration order, so inserting or reordering members shifts the number of
        /// every member after the change.
        /// </summary>
        Levels,
        Curves,
        ChannelMixer,
        GradientMap,
        SelectiveColour,
        ColourBalance,
        BlackAndWhite,
        BrightnessContrast,
        Posterise,
        Vibrance,
        Exposure,
        ShadowsHighlights,
        Threshold,
        ToneCompression,
        ToneStretch,
        Invert,
        HSL,
        Recolour,
        LensFilter,
        SplitToning,
        OCIO,
        WhiteBalance,
        LUT3D,
        SoftProof,
        Normals,
        SaturationHueCurves
    }
}
