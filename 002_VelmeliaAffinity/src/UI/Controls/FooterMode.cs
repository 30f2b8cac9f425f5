/*
 * Lists footer modes; None has value zero and is therefore the default for unset fields.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Velmelia.Affinity;

namespace Velmelia.Affinity.UI.Controls
{
    public enum FooterMode
    {
        None,
        Opacity,
        Noise,
        Intensity
    }
}
