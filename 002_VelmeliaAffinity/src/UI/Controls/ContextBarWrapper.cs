/*
 * Bundles two UI elements into one context bar item. The second element is set to
 * Visibility.Hidden when assigned, so it keeps its layout space while it is not shown. Each
 * element's ContextBarItem is read back from its DataContext.
 */
using Velmelia.Interop.Persona.UserInterface;
using System.Windows;
using System.Windows.Controls;
namespace Velmelia.Affinity.UI.Controls
{
    public class ContextBarWrapper : ContextBarItem
    {
        private UIElement item1;
        private UIElement item2;
        public UIElement Item1
        {
            get { return item1; }
            set { item1 = value; }
        }
        public UIElement Item2
        {
            get { return item2; }
            set { item2 = value; value.Visibility = Visibility.Hidden; }
        }
        public ContextBarItem Item1Data
        {
            get { return Item1 == null ? null : (Item1 as FrameworkElement).DataContext as ContextBarItem; }
        }
        public ContextBarItem Item2Data
        {
            get { return Item2 == null ? null : (Item2 as FrameworkElement).DataContext as ContextBarItem; }
        }
        public ContextBarWrapper(UIElement item1, UIElement item2)
        {
            Item1 = item1;
            // A null second item is never assigned, because the Item2 setter dereferences its
            // value to hide it; Item2 and Item2Data then stay null.
            if (item2 != null)
            {
                Item2 = item2;
            }
        }
    }
}
