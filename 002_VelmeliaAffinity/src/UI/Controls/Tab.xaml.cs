/*
 * Lists transition kinds; Default has value zero, and Custom is the last member, with value six.
 */
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows;
using Velmelia.Affinity;
using Velmelia.Interop.Persona;


namespace Velmelia.Affinity.UI.Controls
{
    public enum TransitionType
    {
        Default, Normal, Up, Down, Right, Left, Custom
    }
}
