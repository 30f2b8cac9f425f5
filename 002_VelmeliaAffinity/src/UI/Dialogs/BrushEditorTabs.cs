/*
 * Names the five brush editor tabs, Stroke through SubBrushes, with implicit values zero to four,
 * so Stroke is the default.
 */
using System.Windows;
using System.Windows.Interop;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using System.Windows.Controls.Primitives;
using System.Runtime.CompilerServices;
using Velmelia.Affinity.UI.Controls;
using Velmelia.Affinity.UI.Dialogs;
using Velmelia.Affinity.UI.Studio;
using Velmelia.Interop.Persona;

namespace Velmelia.Affinity.UI.Dialogs
{
    public enum BrushEditorTabs
    {
        Stroke,
        General,
        Dynamic,
        Texture,
        SubBrushes
    }
}
