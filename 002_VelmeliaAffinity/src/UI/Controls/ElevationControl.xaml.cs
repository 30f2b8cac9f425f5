using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// The elevation control.
    /// </summary>
    public partial class ElevationControl : Control
    {
        /// <summary>
        /// The begin edit command property.
        /// </summary>
        public static DependencyProperty BeginEditCommandProperty;

        /// <summary>
        /// The continue edit command property.
        /// </summary>
        public static DependencyProperty ContinueEditCommandProperty;

        /// <summary>
        /// The end edit command property.
        /// </summary>
        public static DependencyProperty EndEditCommandProperty;

        /// <summary>
        /// The cancel edit command property.
        /// </summary>
        public static DependencyProperty CancelEditCommandProperty;

        /// <summary>
        /// The is snapped property.
        /// </summary>
        public static DependencyProperty IsSnappedProperty;

        /// <summary>
        /// The is dragging property.
        /// </summary>
        public static DependencyProperty IsDraggingProperty;

        /// <summary>
        /// The elevation property.
        /// </summary>
        public static DependencyProperty ElevationProperty;

        /// <summary>
        /// The snaps property.
        /// </summary>
        public static DependencyProperty SnapsProperty;

        /// <summary>
        /// Gets or sets a value indicating whether is snapped.
        /// </summary>
        public bool IsSnapped
        {
            get { return (bool)GetValue(IsSnappedProperty); }
            set { SetValue(IsSnappedProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether is dragging.
        /// </summary>
        public bool IsDragging
        {
            get { return (bool)GetValue(IsDraggingProperty); }
            set { SetValue(IsDraggingProperty, value); }
        }

        /// <summary>
        /// Gets or sets the elevation.
        /// </summary>
        public double Elevation
        {
            get { return (double)GetValue(ElevationProperty); }
            set { SetValue(ElevationProperty, value); }
        }

        /// <summary>
        /// Gets or sets the snaps.
        /// </summary>
        public DoubleCollection Snaps
        {
            get { return (DoubleCollection)GetValue(SnapsProperty); }
            set { SetValue(SnapsProperty, value); }
        }

        /// <summary>
        /// The start point.
        /// </summary>
        private Point m_ptStart;

        /// <summary>
        /// The elevation start.
        /// </summary>
        private double m_elevationStart;

        /// <summary>
        /// Gets or sets the begin edit command.
        /// </summary>
        public ICommand BeginEditCommand
        {
            get { return (ICommand)GetValue(BeginEditCommandProperty); }
            set { SetValue(BeginEditCommandProperty, value); }
        }

        /// <summary>
        /// Gets or sets the continue edit command.
        /// </summary>
        public ICommand ContinueEditCommand
        {
            get { return (ICommand)GetValue(ContinueEditCommandProperty); }
            set { SetValue(ContinueEditCommandProperty, value); }
        }

        /// <summary>
        /// Gets or sets the end edit command.
        /// </summary>
        public ICommand EndEditCommand
        {
            get { return (ICommand)GetValue(EndEditCommandProperty); }
            set { SetValue(EndEditCommandProperty, value); }
        }

        /// <summary>
        /// Gets or sets the cancel edit command.
        /// </summary>
        public ICommand CancelEditCommand
        {
            get { return (ICommand)GetValue(CancelEditCommandProperty); }
            set { SetValue(CancelEditCommandProperty, value); }
        }

        /// <summary>
        /// Initializes static members of the <see cref="ElevationControl"/> class.
        /// </summary>
        static ElevationControl()
        {
            ElevationProperty = DependencyProperty.Register("Elevation", typeof(double), typeof(ElevationControl),
                new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

            SnapsProperty = DependencyProperty.Register("Snaps", typeof(DoubleCollection), typeof(ElevationControl),
                new FrameworkPropertyMetadata(null));

            IsSnappedProperty = DependencyProperty.Register("IsSnapped", typeof(bool), typeof(ElevationControl),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

            IsDraggingProperty = DependencyProperty.Register("IsDragging", typeof(bool), typeof(ElevationControl),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

            BeginEditCommandProperty = DependencyProperty.Register("BeginEditCommand", typeof(ICommand), typeof(ElevationControl),
                new FrameworkPropertyMetadata(null));

            ContinueEditCommandProperty = DependencyProperty.Register("ContinueEditCommand", typeof(ICommand), typeof(ElevationControl),
                new FrameworkPropertyMetadata(null));

            EndEditCommandProperty = DependencyProperty.Register("EndEditCommand", typeof(ICommand), typeof(ElevationControl),
                new FrameworkPropertyMetadata(null));

            CancelEditCommandProperty = DependencyProperty.Register("CancelEditCommand", typeof(ICommand), typeof(ElevationControl),
                new FrameworkPropertyMetadata(null));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ElevationControl"/> class.
        /// </summary>
        public ElevationControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raises the mouse down event.
        /// </summary>
        /// <param name="e">The e.</param>
        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            base.OnMouseDown(e);

            Point ptInView = e.GetPosition(this);
            Rect rectView = new Rect(RenderSize);

            // Maps the click's Y to an angle: top edge gives +90, the vertical centre 0, the
            // bottom edge -90. With a height of 180, a click at Y=45 gives -(45 - 90) = +45. The
            // value is not clamped here, so a point outside the render area can give an angle
            // beyond ±90.
            SetCurrentValue(ElevationProperty,-(ptInView.Y / rectView.Height * 180.0 - 90.0));
            m_ptStart = ptInView;
            // The start point and start elevation are recorded here but nothing in this class
            // reads them again.
            m_elevationStart = Elevation;

            // Capturing the mouse keeps move and up events arriving while the pointer is dragged
            // outside the control, so the drag can still run past either end.
            CaptureMouse();
            SetCurrentValue(IsDraggingProperty, true);

            // BeginEdit runs after IsDragging is set, so the bound command sees the drag already
            // in progress along with the elevation from the click.
            BeginEdit();
        }

        /// <summary>
        /// Raises the mouse move event.
        /// </summary>
        /// <param name="e">The e.</param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // Moves are ignored unless a press started a drag, so hovering never changes the
            // elevation.
            if (IsDragging)
            {
                AdjustAngleWithDrag(e.GetPosition(this));
                ContinueEdit();
            }
        }

        /// <summary>
        /// Raises the mouse up event.
        /// </summary>
        /// <param name="e">The e.</param>
        protected override void OnMouseUp(MouseButtonEventArgs e)
        {
            base.OnMouseUp(e);

            // EndEdit runs on any mouse-up, even without a drag, so EndEditCommand can fire
            // without a matching begin.
            EndEdit(false);
        }

        /// <summary>
        /// Raises the key down event.
        /// </summary>
        /// <param name="e">The e.</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            // Each arrow press moves the angle by 5 degrees and clamps it to ±90. This sets
            // Elevation directly, not through SetCurrentValue, and neither snapping nor the edit
            // commands take part.
            if (e.Key == Key.Up)
            {
                double elevation = Elevation + 5.0;
                if (elevation > 90.0)
                    elevation = 90.0;

                Elevation = elevation;
            }

            if (e.Key == Key.Down)
            {
                double elevation = Elevation - 5.0;
                if (elevation < -90.0)
                    elevation = -90.0;

                Elevation = elevation;
            }
        }

        /// <summary>
        /// Adjusts the angle with drag.
        /// </summary>
        /// <param name="pointInView">The point in view.</param>
        private void AdjustAngleWithDrag(Point pointInView)
        {
            // IsSnapped is cleared on every move and set again only when a snap point wins below,
            // so the coral highlight lasts only while the pointer stays near a snap.
            SetCurrentValue(IsSnappedProperty, false);
            Rect rectView = new Rect(RenderSize);
            // Same mapping as in OnMouseDown, written another way: Y=0 gives +90 and Y=height
            // gives -90.
            double angleDegrees = 180.0 - (pointInView.Y / rectView.Height * 180.0 + 90.0);
            // unless alt is down, the angle snaps to the nearest snap point within range
            if(!Keyboard.IsKeyDown(Key.LeftAlt) && !Keyboard.IsKeyDown(Key.RightAlt))
            {
                double halfHeight = rectView.Height / 2.0;
                double centreLineY = rectView.Top + halfHeight;
                // The angle is turned back into a pixel offset from the centre line, so snap
                // distances are measured in pixels, not degrees. With height 180, halfHeight is 90
                // and one degree equals one pixel.
                double pixels = centreLineY + angleDegrees * halfHeight / 90.0;
                double deltaPixels = pixels - centreLineY;
                // The centre line (0 degrees) is the first candidate, at the pointer's own
                // distance from it. A snap only replaces it when strictly closer, so if Snaps is
                // empty the nearest snap stays at 0.
                double nearestSnapPixelDistSq = deltaPixels * deltaPixels;
                double nearestSnapAngleDegrees = 0.0;
                // The Snaps property defaults to null, which is treated here as an empty list.
                foreach (double snapAngleDegrees in Snaps ?? new DoubleCollection())
                {
                    double snapPixels = centreLineY + snapAngleDegrees * halfHeight / 90.0;
                    double snapDeltaPixels = pixels - snapPixels;
                    double pixelDistSq = snapDeltaPixels * snapDeltaPixels;
                    if(pixelDistSq < nearestSnapPixelDistSq)
                    {
                        nearestSnapPixelDistSq = pixelDistSq;
                        nearestSnapAngleDegrees = snapAngleDegrees;
                    };
                } 
                if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
                {
                    // if shift is down the 5 degree increments are considered as well as the snap points
                    int ticks = 18;
                    double angleStep = 90.0 / ticks;
                    // Rounds to the nearest multiple of 5 degrees (90/18). For example, 12.4
                    // becomes Floor(14.9/5)*5 = 10, and 12.6 becomes 15.
                    double floorSnapAngle = Math.Floor((angleDegrees + angleStep * 0.5) / angleStep) * angleStep;
                    double floorSnapPixels = centreLineY + floorSnapAngle * halfHeight / 90.0;
                    double floorSnapDeltaPixels = pixels - floorSnapPixels;
                    double floorSnapPixelDistSq = floorSnapDeltaPixels * floorSnapDeltaPixels;
                    // The closest point is to the nearest shift snap or the exiting snap points
                    if (floorSnapPixelDistSq < nearestSnapPixelDistSq)
                    {
                        angleDegrees = floorSnapAngle;
                    }
                    else if (nearestSnapPixelDistSq <= 5.0 * 5.0)
                    {
                        angleDegrees = nearestSnapAngleDegrees;
                        SetCurrentValue(IsSnappedProperty, true);
                    }
                }
                else if (nearestSnapPixelDistSq <= 5.0 * 5.0)
                {
                    angleDegrees = nearestSnapAngleDegrees;
                    SetCurrentValue(IsSnappedProperty, true);
                }
            }
            else if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
            {
                // when alt and shift are down we snap to 5 degree increments
                int ticks = 18;
                double angleStep = 90.0 / ticks;
                angleDegrees = Math.Floor((angleDegrees + angleStep * 0.5) / angleStep) * angleStep;
                // Clears tiny rounding results, such as a negative zero, so the displayed value is
                // exactly 0.
                if (Math.Abs(angleDegrees) < 0.01)
                    angleDegrees = 0.0;
            }

            // The final clamp keeps Elevation within ±90 even when the pointer is dragged above or
            // below the control while captured.
            if(angleDegrees > 90.0)
            {
                angleDegrees = 90.0;
            }
            else if(angleDegrees < -90.0)
            {
                angleDegrees = -90.0;
            }
            SetCurrentValue(ElevationProperty, angleDegrees);
        }

        /// <summary>
        /// Begins the edit.
        /// </summary>
        /// <returns>True if no longer dragging after the begin edit command.</returns>
        private bool BeginEdit()
        {
            Execute(BeginEditCommand, DataContext);

            // If the begin command ends the drag itself, this returns true. The caller ignores the
            // result.
            return !IsDragging;
        }

        /// <summary>
        /// Continues the edit.
        /// </summary>
        private void ContinueEdit()
        {
            Execute(ContinueEditCommand, DataContext);
        }

        /// <summary>
        /// Ends the edit.
        /// </summary>
        /// <param name="canceled">Whether the edit was canceled.</param>
        private void EndEdit(bool canceled)
        {
            // The flags are cleared before the commands run, so handlers see the drag as finished.
            SetCurrentValue(IsDraggingProperty, false);
            SetCurrentValue(IsSnappedProperty, false);

            if(canceled)
            {
                Execute(CancelEditCommand, DataContext);
            }
            else
            {
                Execute(EndEditCommand, DataContext);
            }

            ReleaseMouseCapture();
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="parameter">The parameter.</param>
        /// <returns>True if command has been executed.</returns>
        private bool Execute(ICommand command, object parameter)
        {
            // A null command, or one whose CanExecute is false, is skipped quietly; the
            // DataContext is passed as the parameter.
            if (command != null && command.CanExecute(parameter))
            {
                command.Execute(parameter);
                return true;
            }

            return false;
        }
    }
}
