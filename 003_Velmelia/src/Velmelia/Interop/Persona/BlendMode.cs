namespace Velmelia.Interop.Persona
{
    //
    // Summary:
    //     Defines the opacity blend modes.
    public enum BlendMode
    {
        //
        // Summary:
        //     A blend mode which means all objects below are ignored and their opacities ignored.
        Separator = -2,
        //
        // Summary:
        //     A blend mode which means all objects below are visible (alpha of 100% used).
        Passthrough,
        //
        // Summary:
        //     Mix Bottom over Top.
        Normal,
        //
        // Summary:
        //     Mix Bottom Darker colors over Top. Pure Bottom color over Top results in a darker
        //     color.
        Darken,
        //
        // Summary:
        //     Mix Bottom with Top. Gives a darken blend.
        Multiply = 3,
        //
        // Summary:
        //     Mix Bottom Darker colors over Top, with increase in contrast. Pure Bottom color
        //     over Top results in a darker color.
        ColorBurn,
        //
        // Summary:
        //     With the exception of pixels bounded by pure White of the Bottom driving this
        //     blend mode, the result is always a darker image. Another definition is that 'the
        //     value of the color under consideration is summed with the composite effect of
        //     all mathematical operators up to that point, minus 255.'.
        LinearBurn,
        //
        // Summary:
        //     Darker colors of the Bottom are subtracted from Top, i.e. pure White of Bottom
        //     drives this blend mode to Black, with zero affect, and the Bottom converges to
        //     Black at 50% transparency.
        DarkerColor = 2,
        //
        // Summary:
        //     Mix Bottom Lighter colors over Top. Pure Bottom color over Top results in a lighter
        //     color.
        Lighten = 6,
        //
        // Summary:
        //     Mix Bottom with Top and positive (pure White) absolute values only. Gives a lighten
        //     blend.
        Screen = 8,
        //
        // Summary:
        //     Blur Bottom Darker colors over Top, i.e. pure Black of the Bottom driving this
        //     blend mode results in zero or no effect.
        ColorDodge,
        //
        // Summary:
        //     Blur Bottom Lighter colors over Top, i.e. pure Black of the Bottom driving this
        //     blend mode results in zero or no effect.
        Add,
        //
        // Summary:
        //     Lighter colors of the Bottom are added to the Top, i.e. pure Black of Bottom
        //     drives this blend mode to White and the Bottom converges to White at 50% transparency.
        LighterColor = 7,
        //
        // Summary:
        //     Lighten underlying higher values over lower values, and vice versa.
        Overlay = 11,
        //
        // Summary:
        //     Lightenen Bottom lighter values over Top, soften differences.
        SoftLight,
        //
        // Summary:
        //     Greys reduced (mid-level), Bottom in black & white drives blend to high contrast.
        HardLight,
        //
        // Summary:
        //     Decrease contrast of Bottom lighten blacks to grey and darken whites to grey,
        //     so if Bottom is lighter than middle grey, 50% the Bottom are lightened, similarly
        //     if Bottom is lighter than middle grey, 50% the Bottom are darkened.
        VividLight,
        //
        // Summary:
        //     Gamma normalisation of Bottom against Top, so that Bottom lower-values throughout
        //     are calibrated to Top, resulting Top gamma-based tonal integrity at any value.
        LinearLight = 16,
        //
        // Summary:
        //     Darken lower values allowing Top lighter colors to appear over Bottom.
        PinLight = 15,
        //
        // Summary:
        //     Blend Bottom and Top simulating Bottom & Top are at equal opacity across all pixels
        //     so minusing each other results in a net black image.
        HardMix = 17,
        //
        // Summary:
        //     Simulating Bottom ignoring Top completely.
        Difference,
        //
        // Summary:
        //     Exclude Bottom pixels of given value from Top, like a mask in reverse.
        Exclusion,
        //
        // Summary:
        //     Higher over lower pixel values are subtracted from Top.
        Subtract,
        //
        // Summary:
        //     Higher over lower pixel values are divided by Top.
        Divide,
        //
        // Summary:
        //     Replaces hue of Bottom with Top, ignoring Bottom values at full Bottom opacity.
        Hue,
        //
        // Summary:
        //     Replaces saturation of Bottom with Top, ignoring Bottom values at full Bottom
        //     opacity.
        Saturation,
        //
        // Summary:
        //     Replaces hue and saturation of Bottom with Top, ignoring Bottom values at full
        //     Bottom opacity.
        Color = 25,
        //
        // Summary:
        //     Top replaces Bottom greater values, sum Top over over Bottom at half strength
        //     in lower value areas.
        Luminosity = 24,
        //
        // Summary:
        //     Combine Top with Bottom half-half (with a brightness increase).
        Average = 26,
        //
        // Summary:
        //     Some pixel values preserved.
        Negation,
        //
        // Summary:
        //     First filter wins or the first is reflected in the second - works with two of
        //     the same filter.
        Reflect,
        //
        // Summary:
        //     Like a vague re-application of the second filter over the first - works with
        //     two of the same filter.
        Glow,
        //
        // Summary:
        //     Invert first filter wins or inverses through the second one - can be used as a
        //     way of masking.
        ContrastInvert,
        //
        // Summary:
        //     Blend mode which means that applying it 'erases' the pixels from below, so their
        //     colors won't show up - only their alpha.
        Erase,
        //
        // Summary:
        //     Blend mode which means that the alpha of the bands of the levels below are multiplied
        //     by the luminosity of the bands of the levels above. This also means that the
        //     colors of the levels below won't show up, only their alpha.
        Mask,
        //
        // Summary:
        //     Blend mode which is similar to Mask mode, except that rather than multiplying
        //     the data from the levels below, the alpha is additively combined.
        MaskAdd,
        //
        // Summary:
        //     Blend mode which is similar to Mask mode, except that rather than multiplying
        //     the data from the levels below, their inverse is subtracted.
        MaskSubract,
        //
        // Summary:
        //     Blend mode which is similar to Mask mode, except that rather than multiplying
        //     the data from the levels below, the result of a math minimum is used.
        MaskIntersect,
        //
        // Summary:
        //     Blend mode which is similar to Mask mode, except that rather than multiplying
        //     the data from the levels below, the result of a math exclusive-or operation is
        //     used.
        MaskXor,
        Unset
    }
}
