/*
 * Picks a space, tab or right-indent tab separator; Space, as zero, is the default.
 */
namespace Velmelia.Interop.Persona.Data
{
    public enum TocSeparator
    {
        Space,
        Tab,
        RightIndentTab
    }
}
