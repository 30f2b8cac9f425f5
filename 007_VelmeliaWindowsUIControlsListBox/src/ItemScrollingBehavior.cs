/*
 * Chooses among deferred, immediate and animated item scrolling.
 */
namespace Velmelia.Windows.UI.Controls.ListBox
{
    public enum ItemScrollingBehavior
    {
        Deferred,
        Immediate,
        Animated
    }
}
