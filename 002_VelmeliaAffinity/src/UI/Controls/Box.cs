/*
 * Names three colour axes, hue, saturation and lightness; an unset Box field defaults to Hue,
 * whose value is zero.
 */
using System.Windows;
using System.Windows.Controls;
using System.Runtime.CompilerServices;
using Velmelia.Affinity;
using System.Windows.Media.Effects;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Controls;

namespace Velmelia.Affinity.UI.Controls
{
    public enum Box
    {
        Hue,
        Saturation,
        Lightness
    }
}
