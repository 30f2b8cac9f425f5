using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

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
