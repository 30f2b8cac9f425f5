using System.Windows;
using System.Windows.Controls.Primitives;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// Chooses one of the nine anchor points of a box (its corners, the middles of its sides and
    /// its centre) from a three by three grid of buttons; the button of the chosen point is
    /// checked. AnchorPoint binds two-way by default.
    /// </summary>
    public class AnchorPointSelector : UniformGrid
    {
        public static readonly DependencyProperty AnchorPointProperty = DependencyProperty.Register(
            "AnchorPoint", typeof(SpatialAnchorType), typeof(AnchorPointSelector),
            new FrameworkPropertyMetadata(SpatialAnchorType.None, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnAnchorPointChanged));

        // The points in the grid's reading order, row by row from the top left.
        private static readonly SpatialAnchorType[] s_points =
        {
            SpatialAnchorType.TopLeft, SpatialAnchorType.TopCenter, SpatialAnchorType.TopRight,
            SpatialAnchorType.CenterLeft, SpatialAnchorType.Center, SpatialAnchorType.CenterRight,
            SpatialAnchorType.BottomLeft, SpatialAnchorType.BottomCenter, SpatialAnchorType.BottomRight
        };

        private readonly ToggleButton[] m_buttons = new ToggleButton[s_points.Length];

        public AnchorPointSelector()
        {
            Rows = 3;
            Columns = 3;
            for (int i = 0; i < s_points.Length; i++)
            {
                SpatialAnchorType point = s_points[i];
                ToggleButton button = new ToggleButton { Tag = point };
                button.Click += (sender, e) =>
                {
                    AnchorPoint = point;
                    UpdateButtons();
                };
                m_buttons[i] = button;
                Children.Add(button);
            }
            UpdateButtons();
        }

        public SpatialAnchorType AnchorPoint
        {
            get { return (SpatialAnchorType)GetValue(AnchorPointProperty); }
            set { SetValue(AnchorPointProperty, value); }
        }

        private static void OnAnchorPointChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((AnchorPointSelector)d).UpdateButtons();
        }

        /// <summary>
        /// Only the chosen point's button is checked; with no point chosen none is. A click on the
        /// chosen button leaves it checked.
        /// </summary>
        private void UpdateButtons()
        {
            for (int i = 0; i < m_buttons.Length; i++)
            {
                m_buttons[i].IsChecked = s_points[i] == AnchorPoint;
            }
        }
    }
}
