/*
 * Declares a delegate type with the sender and MouseEventArgs signature of WPF mouse handlers.
 */
using System.Windows;
using System.Windows.Input;

namespace Velmelia.Affinity.UI.Controls
{
    public delegate void MouseEvent(object sender, MouseEventArgs e);
}
