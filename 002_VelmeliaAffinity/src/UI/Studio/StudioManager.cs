/*
 * Declares StockEventHandler, a delegate whose handlers receive a sender and LoadedEventArgs; any
 * method with that signature can be attached.
 */
using Velmelia.Affinity.UI.Controls;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Interop;
using System.Runtime.CompilerServices;

namespace Velmelia.Affinity.UI.Studio
{
    public delegate void StockEventHandler(object sender, LoadedEventArgs e);
}
