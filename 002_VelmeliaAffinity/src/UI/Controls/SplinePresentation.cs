/*
 * Lists spline presentation modes; Standard, value zero, is what an unset field holds.
 */
using System.Windows;
using System.Windows.Controls;
using Velmelia.Affinity;

namespace Velmelia.Affinity.UI.Controls
{
    public enum SplinePresentation
    {
        Standard,
        LightnessToSaturation,
        SaturationToSaturation,
        HueToSaturation,
        HueToHueShift
    }
}
