// Stands in for the native engine and the remote inference service behind it: the half of the
// generate image page's data source that lists the service's text-to-image models and adds a
// generative node to the document, whose content the service then produces. Neither the engine
// nor the service is here: no model is listed and no node is added, so nothing is generated.

using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data.WelvilorAI;

public partial class GenerateImageDataSource
{
    public static List<TextToImageModelProperties> GetModelList(GenerationType type)
    {
        return new List<TextToImageModelProperties>();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool AddGenerativeRasterNodeWithTool(int model, TextToImageAspect aspect, string prompt, int imageCount, GenerationStyle style, Tool tool)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool AddGenerativeVectorNodeWithTool(TextToImageAspect aspect, string prompt, Tool tool)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool AddGenerativeModelNodeWithTool(int model, string prompt, Tool tool)
    {
        return false;
    }
}
