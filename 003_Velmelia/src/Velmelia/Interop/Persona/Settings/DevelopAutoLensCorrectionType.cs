/*
 * AutoCorrectLens is 0 and so the default; DontAutoCorrect is 1.
 */
namespace Velmelia.Interop.Persona.Settings
{
    public enum DevelopAutoLensCorrectionType
    {
        AutoCorrectLens,
        DontAutoCorrect
    };
}
