using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data.WelvilorAI;

public class GenerateImageDataSource
{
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
