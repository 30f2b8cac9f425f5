using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data.WelvilorAI;

public partial class GenerateImageDataSource
{
    /// <summary>
    /// What the generate image page makes from a prompt: raster images, a vector drawing, or a
    /// texture from a model.
    /// </summary>
    public enum GenerationType
    {
        Image,
        Vector,
        Texture
    }

    /// <summary>
    /// The style asked of generated raster images.
    /// </summary>
    public enum GenerationStyle
    {
        Art
    }

    /// <summary>
    /// The shape of the generated image. No caller names a value: the page passes on the one it
    /// holds, the default (0) until a binding sets another.
    /// </summary>
    public enum TextToImageAspect
    {
    }

    /// <summary>
    /// Both methods test the same check, so the premium icon is shown exactly when inference is
    /// allowed.
    /// </summary>
    public static string GetInferenceIcon()
    {
        string type;
        if(Module1.dgkt(Module1.dgks()))
        {
            type = "crown_pro";
        }
        else
        {
            type = "crown";
        }
        return type;
    }
    /// <summary>
    /// The result is marshalled as a single byte, U1, for native callers.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool CanUserDoInference()
    {
        return Module1.dgkt(Module1.dgks());
    }
}
