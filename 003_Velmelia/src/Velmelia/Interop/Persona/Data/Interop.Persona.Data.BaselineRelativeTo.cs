/*
 * Enumerates baseline reference positions; None is zero and every other value is a distinct power
 * of two.
 */
namespace Velmelia.Interop.Persona.Data
{
    public enum BaselineRelativeTo
    {
        None = 0,
        TopOfSpread = 1,
        TopOfPage = 2,
        TopMargin = 4,
        TopOfArtboard = 8,
        TopArtboardMargin = 16,
        TopOfFrame = 32,
        TopInset = 64,
    }
}
