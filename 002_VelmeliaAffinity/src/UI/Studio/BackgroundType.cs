/*
 * Lists background choices; Auto has value zero and is the default, alongside Light and Dark.
 */
using System.Windows;
using System.Windows.Media.Animation;
using System.Runtime.CompilerServices;
using Velmelia.Affinity.UI.Controls;

namespace Velmelia.Affinity.UI.Studio
{
    public enum BackgroundType
    {
        Auto,
        Light,
        Dark
    }
}
