using System.Runtime.CompilerServices;

/// <summary>
/// The engine's configuration of a procedural texture; the interop layer reads only the colour
/// format its equations are written in.
/// </summary>
[NativeCppClass]
internal struct ProceduralTextureConfig
{
    internal enum ColourFormat
    {
        RGB,
        CMYK,
        LAB,
        MONOCHROME,
        GREYSCALE
    }
}
