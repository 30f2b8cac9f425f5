/*
 * Declares a handler delegate for popup drag events, visible only inside this assembly.
 */
using System.Windows;

namespace Velmelia.Affinity.UI.Controls;

internal delegate void PopupDragRoutedEventHandler(object sender, PopupDragEventArgs e);
