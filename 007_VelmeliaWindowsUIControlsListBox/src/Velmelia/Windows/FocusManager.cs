using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace Velmelia.Windows
{
    public static class FocusManager
    {
        /// <summary>
        /// Gives the keyboard focus back to the window, so that keys reach the application's own
        /// handling again (the document, the shortcuts) instead of the editor or popup that held
        /// it. When the element (or something in it) is the logical focus of its focus scope, the
        /// scope forgets it, so the focus does not come back to it when the window is activated.
        /// </summary>
        public static void ReturnFocus(object element)
        {
            if (element is DependencyObject owner)
            {
                DependencyObject scope = System.Windows.Input.FocusManager.GetFocusScope(owner);
                if (scope != null
                    && System.Windows.Input.FocusManager.GetFocusedElement(scope) is DependencyObject focused
                    && IsSelfOrDescendant(owner, focused))
                {
                    System.Windows.Input.FocusManager.SetFocusedElement(scope, null);
                }
            }
            Keyboard.ClearFocus();
        }

        private static bool IsSelfOrDescendant(DependencyObject owner, DependencyObject focused)
        {
            return focused == owner || (owner is Visual ownerVisual && focused is Visual focusedVisual && ownerVisual.IsAncestorOf(focusedVisual));
        }
    }
}
