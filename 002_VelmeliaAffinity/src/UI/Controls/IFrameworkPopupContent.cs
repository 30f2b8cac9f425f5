/*
 * Declares one hook, OnClickThrough, through which popup content receives a mouse-button event
 * with its sender and answers with a boolean.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Controls;

namespace Velmelia.Affinity.UI.Controls {
    public interface IFrameworkPopupContent {
        bool OnClickThrough(object sender, MouseButtonEventArgs e);
    }
}
