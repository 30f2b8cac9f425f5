/*
 * Lists four swatch kinds, three named by letter pairs and one by Hue alone; HL has value zero and
 * is the default for unset fields.
 */
using System.Windows;
using System.Windows.Interop;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using System.Windows.Controls.Primitives;
using Velmelia.Affinity.UI.Dialogs;
using System.Runtime.CompilerServices;
using Velmelia.Affinity;
using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona;

namespace Velmelia.Affinity.UI.Controls
{
    public enum SwatchType
    {
        HL,
        SL,
        HS,
        Hue
    }
}
