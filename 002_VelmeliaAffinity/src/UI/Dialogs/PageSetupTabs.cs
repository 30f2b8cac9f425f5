/*
 * Names four page setup tabs with explicit values zero to three, so casting an index in that range
 * gives the matching tab.
 */
using System.Windows;
using System.Windows.Interop;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Runtime.CompilerServices;
using Velmelia.Affinity.UI.Controls;
using Velmelia.Affinity.UI.Studio;
using Velmelia.Interop.Persona;

namespace Velmelia.Affinity.UI.Dialogs
{
    public enum PageSetupTabs
    {
        Dimensions = 0,
        Scaling = 1,
        Margins = 2,
        Bleed = 3
    }
}
