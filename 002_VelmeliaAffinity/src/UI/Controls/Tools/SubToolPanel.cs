using System.Windows;
using System.Windows.Controls;
using Velmelia.Affinity.UI.Pinning;

namespace Velmelia.Affinity.UI.Controls.Tools
{
    /// <summary>
    /// The floating, pinnable window of a tool's sub-tools. Orientation is the way its tools run;
    /// the pinning manager previews it turned when it is docked across that way.
    /// </summary>
    public class SubToolPanel : PinnableWindow
    {
        public static readonly DependencyProperty OrientationProperty =
            DependencyProperty.Register("Orientation", typeof(Orientation), typeof(SubToolPanel),
                new FrameworkPropertyMetadata(Orientation.Vertical));

        public Orientation Orientation
        {
            get => (Orientation)GetValue(OrientationProperty);
            set => SetValue(OrientationProperty, value);
        }
    }
}
