namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Describes the chord types found in the Colour Harmonies Dialog
    /// </summary>
    public enum ChordType
    {
        // Combined with ColourRule, this converts between “Complementary”, “Soft Opposite”, “Telescope Opposite”, “Plank”,  “Flying Wedge" and "Bipolar".
        Complementary,
        // Combined with ColourRule, this converts between “Split Complementary”, “Inner Analogous”,“Inner Triadic”,“Telescope Split”,“Ribbon Wedge”,“Stair Wedge” and “Double Cardinal”.
        SplitComplementary,
        // Combined with ColourRule, this converts between “Analogous”, “Solid”, “Split”, “Inner Solid”, “Piano” and “Solid Split”.
        Analogous,
        // Combined with ColourRule, this converts between “Accented Analogous”, “Inner Accented Complementary” and “Portal”.
        AccentedAnalogic,
        // Combined with ColourRule, this converts between “Triadic”, “3-Way 1617 11 12 Split”, “3-Way” and “Equilateral Wedge”.
        Triadic,
        // Combined with ColourRule, this converts between “Tetradic”, “4-Way Plank”, “Accomplice”, “Bisected Plank” and “Rectangle”.
        Tetradic,
        // Combined with ColourRule, this converts between “Square”, “4-Way”, “Rotating Pair” and “Cross”.
        Square,
        /// <summary>
        /// Tints, Shades and Tones carry no comment about ColourRule, unlike the members above
        /// them.
        /// </summary>
        Tints,
        Shades,
        Tones,
    }
}
