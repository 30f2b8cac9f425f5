using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// Text that is a link: the localised text of its inlines passes through as it is, and a click
    /// opens Link in the user's browser. Being a TextBlock it stands in a layout panel as well as
    /// among the runs of a text block.
    /// </summary>
    public class HyperlinkLocPassthrough : TextBlock
    {
        public static readonly DependencyProperty LinkProperty = DependencyProperty.Register("Link", typeof(string), typeof(HyperlinkLocPassthrough));

        /// <summary>
        /// The browser window that the link opens in, as in a web page ("_blank": a new one).
        /// </summary>
        public static readonly DependencyProperty TargetProperty = DependencyProperty.Register("Target", typeof(string), typeof(HyperlinkLocPassthrough));

        public HyperlinkLocPassthrough()
        {
            Cursor = Cursors.Hand;
        }

        public string Link
        {
            get { return (string)GetValue(LinkProperty); }
            set { SetValue(LinkProperty, value); }
        }

        public string Target
        {
            get { return (string)GetValue(TargetProperty); }
            set { SetValue(TargetProperty, value); }
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            if (string.IsNullOrEmpty(Link))
            {
                return;
            }
            Velmelia.Interop.Persona.Application application = Velmelia.Interop.Persona.Application.Current;
            application.GetService<IUserInterfaceService>().ShowBrowser(Link, application.Name);
            e.Handled = true;
        }
    }
}
