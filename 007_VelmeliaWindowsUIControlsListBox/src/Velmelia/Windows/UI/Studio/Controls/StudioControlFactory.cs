using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace Velmelia.Windows.UI.Studio.Controls
{
    /// <summary>
    /// Makes the control that shows a studio object: a book or document group as a BookControl,
    /// a page as its content, any other group as its children side by side with splitters.
    /// </summary>
    public static class StudioControlFactory
    {
        public static FrameworkElement CreateControl(StudioObject ob)
        {
            FrameworkElement control;
            if (ob is StudioBook || ob is StudioDocumentGroup)
            {
                control = new BookControl((StudioGroup)ob);
            }
            else if (ob is StudioGroup group)
            {
                control = new StudioGroupControl(group);
            }
            else
            {
                StudioPage page = ob as StudioPage;
                control = new ContentControl { Content = page != null ? page.Content : null, Focusable = false };
                control.MouseRightButtonUp += (sender, e) => OpenPageMenu((FrameworkElement)sender, page, e);
            }
            if (ob.MinimumWidth > 0)
            {
                control.MinWidth = ob.MinimumWidth;
            }
            if (ob.MinimumHeight > 0)
            {
                control.MinHeight = ob.MinimumHeight;
            }
            control.DataContext = ob;
            control.SetBinding(UIElement.VisibilityProperty, new Binding("IsVisible")
            {
                Source = ob,
                Converter = new BooleanToVisibilityConverter()
            });
            return control;
        }

        /// <summary>
        /// A right click on a page (its tab or its content) opens the menu that the page's content
        /// offers (IStudioContextMenu), placed at the clicked element, over the content's data
        /// context; unless the click was handled or lands on an element with a menu of its own.
        /// </summary>
        internal static void OpenPageMenu(FrameworkElement target, StudioPage page, MouseButtonEventArgs e)
        {
            FrameworkElement content = page != null ? page.Content as FrameworkElement : null;
            if (e.Handled || !(content is IStudioContextMenu offer))
            {
                return;
            }
            for (DependencyObject element = e.OriginalSource as DependencyObject; element != null && element != target; element = element.GetVisualOrLogicalParent())
            {
                if (ContextMenuService.GetContextMenu(element) != null)
                {
                    return;
                }
            }
            ContextMenu menu = offer.GetContextMenu();
            if (menu != null && menu.HasItems)
            {
                menu.PlacementTarget = target;
                menu.DataContext = content.DataContext;
                menu.IsOpen = true;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Lets go of what the control shows (its pages' content and its groups' changes), so that
        /// a page can be shown by a new control when the layout changes.
        /// </summary>
        public static void Release(object control)
        {
            if (control is BookControl book)
            {
                book.Release();
            }
            else if (control is StudioGroupControl group)
            {
                group.Release();
            }
            else if (control is ContentControl content)
            {
                content.Content = null;
            }
        }
    }
}
