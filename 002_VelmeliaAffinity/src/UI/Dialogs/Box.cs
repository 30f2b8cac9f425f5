/*
 * Lists seven colour box modes, with RGB at value zero.
 */
using System.Windows;
using System.Windows.Interop;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using System.Windows.Controls.Primitives;
using Velmelia.Affinity.UI.Dialogs;
using Velmelia.Affinity.UI.Controls;
using Velmelia.Affinity.UI.Studio;
using Velmelia.Interop.Persona;
using System.Runtime.CompilerServices;
using Velmelia.Interop.Persona.Controls;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// Shares its name with the Box enum in UI.Controls; inside this namespace the name resolves
    /// here, but files importing both namespaces must qualify it.
    /// </summary>
    public enum Box
    {
        RGB,
        HSL,
        CMYK,
        HSLColourWheel,
        Hue,
        Saturation,
        Lightness
    }
}
