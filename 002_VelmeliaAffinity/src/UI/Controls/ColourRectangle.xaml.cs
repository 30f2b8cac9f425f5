/*
 * Shows a colour swatch bitmap and lets the user drag across it to edit two HSL components of a
 * colour, or only hue in the Hue swatch. An outside change to Colour goes through
 * ColourInvalidated, which copies it into Working, moves the marker offsets and may rebuild the
 * bitmap. A drag starts on left mouse down and captures the mouse. Each position update writes
 * into Working, raises ColourChanged and runs the Navigate commands: Begin on the first update,
 * Continue on every update, then End on release or capture loss, or Cancel with Saved on Escape.
 * The bitmap is rebuilt only outside a drag and is drawn in OnRender.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;


using Velmelia.Interop.Persona.Colours;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Windows.UI;

namespace Velmelia.Affinity.UI.Controls
{
    public partial class ColourRectangle
    {
        #region Properties
        
        /// <summary>
        /// Run once per drag, on its first position update, with a copy of Working whose Saturation
        /// is 1.0 when ForceSaturation is set.
        /// </summary>
        public new static readonly DependencyProperty NavigateBeginCommandProperty =
            DependencyProperty.Register(nameof(NavigateBeginCommand), typeof(ICommand), typeof(ColourRectangle), new FrameworkPropertyMetadata(null));
        public ICommand NavigateBeginCommand
        {
            get => (ICommand)GetValue(NavigateBeginCommandProperty);
            set => SetValue(NavigateBeginCommandProperty, value);
        }

        /// <summary>
        /// Run after every position update of a drag, the first included, with the same copy that
        /// was passed to ColourChanged.
        /// </summary>
        public new static readonly DependencyProperty NavigateContinueCommandProperty =
            DependencyProperty.Register(nameof(NavigateContinueCommand), typeof(ICommand), typeof(ColourRectangle), new FrameworkPropertyMetadata(null));
        public ICommand NavigateContinueCommand
        {
            get => (ICommand)GetValue(NavigateContinueCommandProperty);
            set => SetValue(NavigateContinueCommandProperty, value);
        }


        /// <summary>
        /// Run when a drag ends by mouse-up or capture loss, with Working itself rather than the
        /// forced-saturation copy.
        /// </summary>
        public new static readonly DependencyProperty NavigateEndCommandProperty =
            DependencyProperty.Register(nameof(NavigateEndCommand), typeof(ICommand), typeof(ColourRectangle), new FrameworkPropertyMetadata(null));
        public ICommand NavigateEndCommand
        {
            get => (ICommand)GetValue(NavigateEndCommandProperty);
            set => SetValue(NavigateEndCommandProperty, value);
        }
        /// <summary>
        /// Run when Escape ends a drag that has produced a change, with the Saved snapshot from
        /// before the drag.
        /// </summary>
        public new static readonly DependencyProperty NavigateCancelCommandProperty =
            DependencyProperty.Register(nameof(NavigateCancelCommand), typeof(ICommand), typeof(ColourRectangle), new FrameworkPropertyMetadata(null));
        public ICommand NavigateCancelCommand
        {
            get => (ICommand)GetValue(NavigateCancelCommandProperty);
            set => SetValue(NavigateCancelCommandProperty, value);
        }


        /// <summary>
        /// Input colour; nothing in this class sets it. Its change callback feeds
        /// ColourInvalidated, and the control reports its own edits through ColourChanged and the
        /// commands instead.
        /// </summary>
        public static readonly DependencyProperty ColourProperty =
            DependencyProperty.Register(nameof(Colour), typeof(ColourHSL), typeof(ColourRectangle), new FrameworkPropertyMetadata(new ColourHSL(), FrameworkPropertyMetadataOptions.None, ColourInvalidated));
        public ColourHSL Colour
        {
            get => (ColourHSL)GetValue(ColourProperty);
            set => SetValue(ColourProperty, value);
        }

        /// <summary>
        /// Raised on every position update with the edited copy, and on Escape with Saved.
        /// </summary>
        public event EventHandler ColourChanged;


        /// <summary>
        /// The colour being edited. Mouse updates change its components in place, so each control
        /// needs its own instance; see the constructor.
        /// </summary>
        public static readonly DependencyProperty WorkingProperty =
            DependencyProperty.Register(nameof(Working), typeof(ColourHSL), typeof(ColourRectangle), new FrameworkPropertyMetadata(new ColourHSL(), FrameworkPropertyMetadataOptions.None));
        public ColourHSL Working
        {
            get => (ColourHSL)GetValue(WorkingProperty);
            set => SetValue(WorkingProperty, value);
        }
        /// <summary>
        /// Snapshot of Working taken before the first change of a drag. Escape restores it, and
        /// InvalidateBitmap compares Working against it to decide whether to repaint.
        /// </summary>
        private ColourHSL Saved { get; set; }


        /// <summary>
        /// Marker position in device-independent pixels, derived from Working by UpdateOffsets.
        /// </summary>
        public static DependencyProperty XOffsetProperty =
            DependencyProperty.Register(nameof(XOffset), typeof(double), typeof(ColourRectangle), new FrameworkPropertyMetadata(0.0));
        public double XOffset
        {
            get => (double)GetValue(XOffsetProperty);
            set => SetValue(XOffsetProperty, value);
        }


        public static DependencyProperty YOffsetProperty =
            DependencyProperty.Register(nameof(YOffset), typeof(double), typeof(ColourRectangle), new FrameworkPropertyMetadata(0.0));
        public double YOffset
        {
            get => (double)GetValue(YOffsetProperty);
            set => SetValue(YOffsetProperty, value);
        }


        /// <summary>
        /// Forces false while the control is disabled. Coercion only runs on a set or an explicit
        /// CoerceValue, so IsEnabledChanged re-coerces the value.
        /// </summary>
        private static object OnCoerceShowTrackGeomtry(DependencyObject d, object baseValue)
        {
            ColourRectangle rect = (ColourRectangle)d;

            if (!rect.IsEnabled)
                return false;

            return (bool)baseValue;
        }


        public static DependencyProperty ShowTrackGeometryProperty =
            DependencyProperty.Register(nameof(ShowTrackGeometry), typeof(bool), typeof(ColourRectangle), new FrameworkPropertyMetadata(false, null, OnCoerceShowTrackGeomtry));
        public bool ShowTrackGeometry
        {
            get => (bool)GetValue(ShowTrackGeometryProperty);
            set => SetValue(ShowTrackGeometryProperty, value);
        }


        /// <summary>
        /// Each old* field holds the last value its change handler saw. InvalidateBitmap treats any
        /// difference from the live property as a reason to rebuild the bitmap.
        /// </summary>
        private SwatchType oldSwatchType = SwatchType.SL;
        public static DependencyProperty SwatchTypeProperty =
            DependencyProperty.Register(nameof(SwatchType), typeof(SwatchType), typeof(ColourRectangle), new FrameworkPropertyMetadata(SwatchType.SL, OnSwatchTypeChanged));
        public SwatchType SwatchType
        {
            get => (SwatchType)GetValue(SwatchTypeProperty);
            set => SetValue(SwatchTypeProperty, value);
        }
        private static void OnSwatchTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ColourRectangle rect = (ColourRectangle)d;
            rect.OnSwatchTypeChanged((SwatchType)e.OldValue, (SwatchType)e.NewValue);
        }


        private bool oldForceSaturation;
        public static DependencyProperty ForceSaturationProperty =
            DependencyProperty.Register(nameof(ForceSaturation), typeof(bool), typeof(ColourRectangle), new FrameworkPropertyMetadata(false, OnForceSaturationChanged));
        public bool ForceSaturation
        {
            get => (bool)GetValue(ForceSaturationProperty);
            set => SetValue(ForceSaturationProperty, value);
        }
        private static void OnForceSaturationChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ColourRectangle rect = (ColourRectangle)d;
            rect.OnForceSaturationChanged((bool)e.OldValue, (bool)e.NewValue);
        }


        private ColourProfiles oldProfile;
        public static DependencyProperty ColourProfileProperty =
            DependencyProperty.Register(nameof(ColourProfile), typeof(ColourProfiles), typeof(ColourRectangle), new FrameworkPropertyMetadata(null, OnProfileChanged));
        public ColourProfiles ColourProfile
        {
            get => (ColourProfiles)GetValue(ColourProfileProperty);
            set => SetValue(ColourProfileProperty, value);
        }
        private static void OnProfileChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ColourRectangle rect = (ColourRectangle)d;
            rect.OnProfileChanged((ColourProfiles)e.OldValue, (ColourProfiles)e.NewValue);
        }


        private ColourSpace oldColourSpace = ColourSpace.Device;
        public static DependencyProperty ColourSpaceProperty =
            DependencyProperty.Register(nameof(ColourSpace), typeof(ColourSpace), typeof(ColourRectangle), new FrameworkPropertyMetadata(ColourSpace.Device, OnColourSpaceChanged));
        public ColourSpace ColourSpace
        {
            get => (ColourSpace)GetValue(ColourSpaceProperty);
            set => SetValue(ColourSpaceProperty, value);
        }
        private static void OnColourSpaceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ColourRectangle rect = (ColourRectangle)d;
            rect.OnColourSpaceChanged((ColourSpace)e.OldValue, (ColourSpace)e.NewValue);
        }
        #endregion


        #region constructor
        /// <summary>
        /// Working is set to a fresh instance because the registered default is one object shared
        /// by every control, and drags mutate Working in place.
        /// </summary>
        public ColourRectangle()
        {
            this.SetCurrentValue(WorkingProperty, new ColourHSL());
            Saved = new ColourHSL();
            this.InitializeComponent();

            this.IsEnabledChanged += ColourRectangle_IsEnabledChanged;
            this.IsVisibleChanged += ColourRectangle_IsVisibleChanged;
        }

        /// <summary>
        /// Forces a rebuild because InvalidateBitmap does nothing while the control is hidden, so
        /// the bitmap may be stale once it becomes visible.
        /// </summary>
        private void ColourRectangle_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            InvalidateBitmap(true);
        }
        #endregion

        #region overrrides
        /// <summary>
        /// Re-evaluates the coerced track flag and rebuilds the bitmap, because OnRender draws
        /// nothing while disabled.
        /// </summary>
        private void ColourRectangle_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.CoerceValue(ShowTrackGeometryProperty);
            InvalidateBitmap(true);
        }

        /// <summary>
        /// The offsets scale with ActualWidth and ActualHeight, so they are recomputed after every
        /// arrange.
        /// </summary>
        protected override Size ArrangeOverride(Size finalSize)
        {
            var baseSize = base.ArrangeOverride(finalSize);
            UpdateOffsets();

            return baseSize;
        }


        /// <summary>
        /// Draws the bitmap only while enabled. It resizes the bitmap to the current size and the
        /// horizontal DPI scale when that size differs from the last one, or when previousSize was
        /// cleared by a rebuild, so a 200x100 area is resized once and then reused.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            Rect r = new Rect(BorderThickness.Left, BorderThickness.Top, RenderSize.Width - BorderThickness.Right, RenderSize.Height - BorderThickness.Bottom);
            if (IsEnabled)
            {
                if (r.Width > 0 && r.Height > 0 && rangeBitmap != null)
                {
                    if (!previousSize.HasValue || previousSize.Value != r.Size)
                    {
                        rangeBitmap.Resize(VisualTreeHelper.GetDpi(this).DpiScaleX, (int)r.Width, (int)r.Height);
                        previousSize = r.Size;
                    }


                    drawingContext.DrawImage(rangeBitmap, r);
                }
            }

            base.OnRender(drawingContext);
        }
        #endregion

        #region event handlers

        /// <summary>
        /// If capture moves to another element during a drag, the drag is finished as on mouse-up.
        /// The last position is applied and End runs if something changed. A capture release by
        /// this control's own mouse-up or Escape does nothing here, because isCurrentlySliding is
        /// already false then.
        /// </summary>
        protected override void OnLostMouseCapture(MouseEventArgs e)
        {
            base.OnLostMouseCapture(e);

            IInputElement mouseCaptureWithin = e.MouseDevice.Captured;

            if (this != mouseCaptureWithin)
            {
                if (isCurrentlySliding)
                {
                    UpdatePropertiesFromMousePosition(e.GetPosition(this));
                    isCurrentlySliding = false;
                    if (hasChanged)
                    {
                        hasChanged = false;
                        ExecuteCommand(NavigateEndCommand, Working);
                    }
                }
            }
        }

        /// <summary>
        /// Starts a drag. It resets hasChanged so the next update snapshots Saved and runs Begin.
        /// It takes keyboard focus so Escape can cancel, and it captures the mouse so moves outside
        /// the bounds still arrive.
        /// </summary>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);

            if (!isCurrentlySliding)
            {
                hasChanged = false;
                Focus();
                Keyboard.Focus(this);
                e.MouseDevice.Capture(this);
                e.Handled = true;
                UpdatePropertiesFromMousePosition(e.GetPosition(this));
                isCurrentlySliding = true;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (isCurrentlySliding)
            {
                UpdatePropertiesFromMousePosition(e.GetPosition(this));
                // Replaces Working with a clone whose Tint is 1 and refreshes the offsets.
                // InvalidateBitmap returns early while sliding, and Saved stays put because
                // hasChanged is true.
                ColourInvalidated(this.Working);
                e.Handled = true;
            }
        }

        /// <summary>
        /// isCurrentlySliding is cleared before ReleaseMouseCapture so that OnLostMouseCapture does
        /// not finish the drag a second time.
        /// </summary>
        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);

            if (isCurrentlySliding)
            {
                UpdatePropertiesFromMousePosition(e.GetPosition(this));
                isCurrentlySliding = false;
                if (hasChanged)
                {
                    hasChanged = false;
                    ExecuteCommand(NavigateEndCommand, Working);
                }
                ReleaseMouseCapture();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Escape ends the drag without running End. Working is not reset here: listeners receive
        /// Saved through ColourChanged and the Cancel command.
        /// </summary>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {

            if (e.Key == Key.Escape && isCurrentlySliding)
            {
                isCurrentlySliding = false;
                ReleaseMouseCapture();
                e.Handled = true;
                if (hasChanged)
                {
                    OnColourChanged(Saved);
                    ExecuteCommand(NavigateCancelCommand, Saved);
                }
            }
            else
            {
                base.OnKeyDown(e);
            }
        }
        #endregion

        /// <summary>
        /// InvalidateBitmap runs before the old value is stored, so the live property still differs
        /// from the old field and the bitmap is rebuilt.
        /// </summary>
        private void OnForceSaturationChanged(bool oldForceSaturation, bool newForceSaturation)
        {
            InvalidateBitmap();
            this.oldForceSaturation = newForceSaturation;
        }

        private void OnSwatchTypeChanged(SwatchType oldSwatchType, SwatchType newSwatchType)
        {
            InvalidateBitmap();
            this.oldSwatchType = newSwatchType;
        }

        private void OnProfileChanged(ColourProfiles oldProfile, ColourProfiles newProfile)
        {
            InvalidateBitmap();
            this.oldProfile = newProfile;
        }

        private void OnColourSpaceChanged(ColourSpace oldColourSpace, ColourSpace newColourSpace)
        {
            InvalidateBitmap();
            this.oldColourSpace = newColourSpace;
        }

        /// <summary>
        /// Skips a null command and honours CanExecute for the given parameter.
        /// </summary>
        private void ExecuteCommand(ICommand commandToExecute, object parameter)
        {
            if (commandToExecute != null && commandToExecute.CanExecute(parameter))
            {
                commandToExecute.Execute(parameter);
            }
        }

        /// <summary>
        /// Maps the pointer to components as a fraction of the control size, clamped to 0..1, with
        /// Y inverted so the top edge is 1. For an SL swatch of 300x200 at (75, 50), Saturation
        /// becomes 0.25 and Luminance 1 - 0.25 = 0.75. A point at (-10, 250) clamps both to 0.
        /// </summary>
        private void UpdatePropertiesFromMousePosition(Point position)
        {
            // The first update of a drag records the colour before it changes, for Escape and for
            // the repaint check.
            if (!hasChanged)
                Saved = Working.Clone() as ColourHSL;

            switch (SwatchType)
            {
                case SwatchType.SL:
                    Working.Saturation = ConvertToRange(position.X / ActualWidth, 0.0, 1.0);
                    Working.Luminance = 1.0 - ConvertToRange(position.Y / ActualHeight, 0.0, 1.0);
                    break;
                case SwatchType.HL:
                    Working.Hue = ConvertToRange(position.X / ActualWidth, 0.0, 1.0);
                    Working.Luminance = 1.0 - ConvertToRange(position.Y / ActualHeight, 0.0, 1.0);
                    break;
                case SwatchType.HS:
                    Working.Hue = ConvertToRange(position.X / ActualWidth, 0.0, 1.0);
                    Working.Saturation = 1.0 - ConvertToRange(position.Y / ActualHeight, 0.0, 1.0);
                    break;
                case SwatchType.Hue:
                    Working.Hue = ConvertToRange(position.X / ActualWidth, 0.0, 1.0);
                    break;
                default:
                    break;
            }

            // Works on a copy so that ForceSaturation changes only what is reported, not Working.
            var newColour = Working != null ? Working.Clone() as ColourHSL : new ColourHSL();


            if (ForceSaturation)
            {
                newColour.Saturation = 1.0;
            }

            // On the first update Begin runs before Continue, and both receive the same copy.
            if (!hasChanged)
            {
                hasChanged = true;
                ExecuteCommand(NavigateBeginCommand, newColour);
            }

            UpdateOffsets();
            OnColourChanged(newColour);

            ExecuteCommand(NavigateContinueCommand, newColour);
        }

        private void OnColourChanged(ColourHSL colour)
        {
            ColourChanged?.Invoke(this, new ColourChangedEventArgs(colour));
        }

        /// <summary>
        /// Inverts the mouse mapping, reading the components through the profile-aware getters. For
        /// an SL swatch of 300x200 with S = 0.25 and L = 0.75, XOffset = 0.25 * 300 = 75 and
        /// YOffset = (1 - 0.75) * 200 = 50. The Hue swatch pins the marker to the top edge.
        /// </summary>
        private void UpdateOffsets()
        {
            var innerWidth = ActualWidth;
            var innerHeight = ActualHeight;

            switch (SwatchType)
            {
                case SwatchType.SL:
                    XOffset = ConvertFromRange(Working.GetS(ColourProfile), 0.0, 1.0) * innerWidth;
                    YOffset = ConvertFromRange(1.0 - Working.GetL(ColourProfile), 0.0, 1.0) * innerHeight;
                    break;
                case SwatchType.HL:
                    XOffset = ConvertFromRange(Working.GetH(ColourProfile), 0.0, 1.0) * innerWidth;
                    YOffset = ConvertFromRange(1.0 - Working.GetL(ColourProfile), 0.0, 1.0) * innerHeight;
                    break;
                case SwatchType.HS:
                    XOffset = ConvertFromRange(Working.GetH(ColourProfile), 0.0, 1.0) * innerWidth;
                    YOffset = ConvertFromRange(1.0 - Working.GetS(ColourProfile), 0.0, 1.0) * innerHeight;
                    break;
                case SwatchType.Hue:
                    XOffset = ConvertFromRange(Working.GetH(ColourProfile), 0.0, 1.0) * innerWidth;
                    YOffset = 0.0;
                    break;
                default:
                    break;
            }
        }
        #region SLRange

        /// <summary>
        /// isCurrentlySliding is true from mouse down until mouse-up, capture loss or Escape.
        /// hasChanged becomes true on the first update of a drag.
        /// </summary>
        bool isCurrentlySliding = false;
        bool hasChanged = false;
        /// <summary>
        /// Size the current bitmap was last resized to. Null makes the next OnRender resize it.
        /// </summary>
        private Size? previousSize;
        private RasterBitmap rangeBitmap;

        /// <summary>
        /// Does nothing without a profile, while hidden or during a drag. Otherwise it repaints
        /// when the component held fixed by the swatch differs from Saved beyond tolerance (hue for
        /// SL, saturation for HL and Hue, lightness for HS), when a setting changed, or when
        /// forced. The result excludes forceRedraw.
        /// </summary>
        private bool InvalidateBitmap(bool forceRedraw = false)
        {

            if(ColourProfile == null || !IsVisible || isCurrentlySliding)
            {
                return false;
            }
            // && binds tighter than ||, so each swatch type checks only its own fixed component.
            bool needsRepaint = SwatchType == SwatchType.SL && !Tolerances.AreClose(Working.GetH(ColourProfile), Saved.GetH(ColourProfile)) ||
                ((SwatchType == SwatchType.HL || SwatchType == SwatchType.Hue) && !Tolerances.AreClose(Working.GetS(ColourProfile), Saved.GetS(ColourProfile))) ||
                (SwatchType == SwatchType.HS && !Tolerances.AreClose(Working.GetL(ColourProfile), Saved.GetL(ColourProfile)));

            if(ForceSaturation != this.oldForceSaturation || this.ColourSpace != this.oldColourSpace || this.ColourProfile != this.oldProfile || this.SwatchType != this.oldSwatchType)
            {
                needsRepaint = true;
            }

            if (needsRepaint || forceRedraw)
            {
                switch (SwatchType)
                {
                    case SwatchType.SL:
                        // The hue is passed scaled by 360. The final flag is true for every
                        // ColourSpace except the three standard ones, and the same rule applies in
                        // all three branches.
                        rangeBitmap = new SLRasterBitmap(ColourProfile, Working.GetH(ColourProfile) * 360.0, ColourSpaceToRasterFormat(ColourSpace), ColourSpace != Velmelia.Interop.Persona.Data.ColourSpace.StandardFourColour && ColourSpace != Velmelia.Interop.Persona.Data.ColourSpace.StandardThreeColour && ColourSpace != Velmelia.Interop.Persona.Data.ColourSpace.StandardColorimetric);
                        break;
                    case SwatchType.HL:
                    case SwatchType.Hue:
                        // The Hue swatch shares the HL bitmap, drawn at saturation 1.0 when
                        // ForceSaturation is set.
                        rangeBitmap = new HLRasterBitmap(ColourProfile, ForceSaturation ? 1.0 : Working.GetS(ColourProfile), ColourSpaceToRasterFormat(ColourSpace), ColourSpace != Velmelia.Interop.Persona.Data.ColourSpace.StandardFourColour && ColourSpace != Velmelia.Interop.Persona.Data.ColourSpace.StandardThreeColour && ColourSpace != Velmelia.Interop.Persona.Data.ColourSpace.StandardColorimetric);
                        break;
                    case SwatchType.HS:
                        rangeBitmap = new HSRasterBitmap(ColourProfile, Working.GetL(ColourProfile), ColourSpaceToRasterFormat(ColourSpace), ColourSpace != Velmelia.Interop.Persona.Data.ColourSpace.StandardFourColour && ColourSpace != Velmelia.Interop.Persona.Data.ColourSpace.StandardThreeColour && ColourSpace != Velmelia.Interop.Persona.Data.ColourSpace.StandardColorimetric);
                        break;

                }
                // A new bitmap starts unsized, so clearing previousSize makes OnRender size it
                // before drawing.
                previousSize = null;
                InvalidateVisual();
            }

            return needsRepaint;
        }

        /// <summary>
        /// Maps the three standard colour spaces to their raster formats. Any other space, Device
        /// included, gives Empty.
        /// </summary>
        private RasterFormat ColourSpaceToRasterFormat(ColourSpace space)
        {
            switch(ColourSpace)
            {
                case ColourSpace.StandardFourColour:
                    return RasterFormat.CMYK;
                case ColourSpace.StandardThreeColour:
                    return RasterFormat.RGBA8;
                case ColourSpace.StandardColorimetric:
                    return RasterFormat.LAB;
                default:
                    return RasterFormat.Empty;

            }
        }

        private RasterBitmap GetBitmap()
        {
            return new SLRasterBitmap(ColourProfile, Working.Hue, RasterFormat.RGBA8, true);
        }

        /// <summary>
        /// Clones a non-null colour so that later in-place edits of Working never touch the object
        /// held by Colour. A null colour becomes a fresh default. Tint is fixed at 1.
        /// </summary>
        private void ColourInvalidated(ColourHSL newColour)
        {
            if (newColour == null)
                newColour = new ColourHSL();
            else
                newColour = newColour.Clone() as ColourHSL;

            newColour.Tint = 1;

            this.SetCurrentValue(WorkingProperty, newColour);

            UpdateOffsets();

            // The repaint check runs before Saved is refreshed, so it compares the new Working
            // with the previous Saved.
            InvalidateBitmap();
            if (!hasChanged)
                Saved = Working.Clone() as ColourHSL;
        }

        #endregion
        #region Statics
        
        /// <summary>
        /// Normalises value into a 0..1 fraction of the range, with 0.5 when the range is empty so
        /// there is no division by zero. With 0..1 it returns value unchanged, so 0.3 stays 0.3.
        /// </summary>
        private static double ConvertFromRange(double value, double minimum, double maximum)
        {
            return minimum != maximum ? (value - minimum) / (maximum - minimum) : 0.5;
        }


        /// <summary>
        /// Maps a fraction into the range and clamps it, so 1.2 over 0..1 gives 1.0 and -0.1 gives
        /// 0.0.
        /// </summary>
        private static double ConvertToRange(double value, double minimum, double maximum)
        {
            return Math.Min(maximum, Math.Max(minimum, minimum + value * (maximum - minimum)));
        }
        
        /// <summary>
        /// Colour changes that arrive during a drag are ignored so they cannot replace the Working
        /// being edited. A new value that is not a ColourHSL reaches the instance method as null
        /// and becomes a default colour.
        /// </summary>
        private static void ColourInvalidated(DependencyObject target, DependencyPropertyChangedEventArgs e)
        {
            if (target is ColourRectangle rect)
            {
                if (!rect.isCurrentlySliding)
                {
                    rect.ColourInvalidated(e.NewValue as ColourHSL);
                }
            }
        }


        #endregion
    }
}
