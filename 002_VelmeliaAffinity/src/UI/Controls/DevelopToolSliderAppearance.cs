/*
 * Lists the slider looks for develop tools; Default has value zero, so an unset field uses it.
 */
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Controls
{
    public enum DevelopToolSliderAppearance
    {
        Default,
        Contrast,
        Vibrance,
        WhiteBalance,
        Tint
    }
}
