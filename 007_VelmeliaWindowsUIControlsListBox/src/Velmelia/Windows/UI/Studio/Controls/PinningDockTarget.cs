using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Windows.UI.Studio.Controls
{
    /// <summary>
    /// An area that a dragged pinnable window may be pinned against: it says what kind of site
    /// it is, which of its places it offers, and what element the adorners and the docking
    /// preview stand over (itself when none is set).
    /// </summary>
    public class PinningDockTarget : ContentControl
    {
        public static readonly DependencyProperty DockSiteTypeProperty =
            DependencyProperty.Register(nameof(DockSiteType), typeof(DockSiteType), typeof(PinningDockTarget),
                new PropertyMetadata(DockSiteType.ToolPanel));

        public static readonly DependencyProperty DockTargetTypeProperty =
            DependencyProperty.Register(nameof(DockTargetType), typeof(DockTargetType), typeof(PinningDockTarget),
                new PropertyMetadata(DockTargetType.Whole));

        public static readonly DependencyProperty AdornmentTargetProperty =
            DependencyProperty.Register(nameof(AdornmentTarget), typeof(FrameworkElement), typeof(PinningDockTarget),
                new PropertyMetadata(null));

        public DockSiteType DockSiteType
        {
            get { return (DockSiteType)GetValue(DockSiteTypeProperty); }
            set { SetValue(DockSiteTypeProperty, value); }
        }

        public DockTargetType DockTargetType
        {
            get { return (DockTargetType)GetValue(DockTargetTypeProperty); }
            set { SetValue(DockTargetTypeProperty, value); }
        }

        public FrameworkElement AdornmentTarget
        {
            get { return (FrameworkElement)GetValue(AdornmentTargetProperty); }
            set { SetValue(AdornmentTargetProperty, value); }
        }
    }
}
