/*
 * A WPF user control that wraps a slider styled like RangeSlider and forwards range, tick, unit
 * and text settings to it through dependency properties. The default SliderStyle is looked up once
 * per type in the static constructor. On each Loaded event, the current SliderAppearance picks a
 * builder that fills SliderImage, and sometimes SliderBackground, with a gradient. Contrast and
 * Vibrance lay a grey fade over a background. Tint and WhiteBalance only supply a two-stop colour
 * ramp, built by public static methods that return a new source on every call.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Units;
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Affinity.UI.Controls
{
    public partial class DevelopToolSliderControl : UserControl
    {
        /// <summary>
        /// Like the other properties registered with BindsTwoWayByDefault, a binding declared
        /// without a Mode writes changes back to its source.
        /// </summary>
        public static readonly DependencyProperty IsPreviewProperty =
            DependencyProperty.Register(
                "IsPreview",
                typeof (bool),
                typeof (DevelopToolSliderControl),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty IsSteppingProperty =
            DependencyProperty.Register(
                "IsStepping",
                typeof (bool),
                typeof (DevelopToolSliderControl),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// The defaults give a 0 to 100 range. Nothing here coerces MinimumValue below MaximumValue
        /// or clamps Value into that range.
        /// </summary>
        public static readonly DependencyProperty MaximumValueProperty =
            DependencyProperty.Register(
                "MaximumValue",
                typeof (double),
                typeof (DevelopToolSliderControl),
                new FrameworkPropertyMetadata(100d, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty MinimumValueProperty =
            DependencyProperty.Register(
                "MinimumValue",
                typeof (double),
                typeof (DevelopToolSliderControl),
                new FrameworkPropertyMetadata(0d, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Nullable with a null default, so a reader can tell an unset precision from an explicit
        /// 0.
        /// </summary>
        public static readonly DependencyProperty PrecisionProperty =
            DependencyProperty.Register(
                "Precision",
                typeof (int?),
                typeof (DevelopToolSliderControl),
                new FrameworkPropertyMetadata((int?) null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Defaults to 1. It is a double, unlike the integer Precision above.
        /// </summary>
        public static readonly DependencyProperty StepperPrecisionProperty =
            DependencyProperty.Register(
                "StepperPrecision",
                typeof (double),
                typeof (DevelopToolSliderControl),
                new FrameworkPropertyMetadata(1d, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty ShowSliderHighlightProperty =
            DependencyProperty.Register(
                "ShowSliderHighlight",
                typeof (bool),
                typeof (DevelopToolSliderControl),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Registered without metadata, so the default is the enum's zero value. It has no change
        /// callback, so changing it after Loaded does not rebuild the slider visuals.
        /// </summary>
        public static readonly DependencyProperty SliderAppearanceProperty =
            DependencyProperty.Register("SliderAppearance", typeof (DevelopToolSliderAppearance),
                typeof (DevelopToolSliderControl));

        /// <summary>
        /// No metadata and no change callback: the default is null until the Loaded handler or a
        /// caller sets it.
        /// </summary>
        public static readonly DependencyProperty SliderBackgroundProperty =
            DependencyProperty.Register("SliderBackground", typeof (Brush),
                typeof (DevelopToolSliderControl));

        /// <summary>
        /// Left null unless set by a caller or by one of the appearance builders on Loaded.
        /// </summary>
        public static readonly DependencyProperty SliderImageProperty =
            DependencyProperty.Register("SliderImage", typeof (RasterImageSource),
                typeof (DevelopToolSliderControl));

        /// <summary>
        /// Typed as object with a null default, so any fill value can be bound.
        /// </summary>
        public static readonly DependencyProperty SliderPreviewFillProperty =
            DependencyProperty.Register("SliderPreviewFill", typeof (object),
                typeof (DevelopToolSliderControl));

        /// <summary>
        /// Assigned in the static constructor rather than inline, because its default value needs a
        /// resource lookup first.
        /// </summary>
        public static readonly DependencyProperty SliderStyleProperty;

        /// <summary>
        /// Defaults to an empty string, not null.
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register(
                "Text",
                typeof (string),
                typeof (DevelopToolSliderControl),
                new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Defaults to Percentage when no unit is bound.
        /// </summary>
        public static readonly DependencyProperty UnitTypeProperty =
            DependencyProperty.Register(
                "UnitType",
                typeof (UnitType),
                typeof (DevelopToolSliderControl),
                new FrameworkPropertyMetadata(UnitType.Percentage, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register(
                "Value",
                typeof (double),
                typeof (DevelopToolSliderControl),
                new FrameworkPropertyMetadata(0d, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// AddOwner reuses RangeSlider's DoubleClickValue property object, so its default and
        /// metadata come from RangeSlider's registration.
        /// </summary>
        public static readonly DependencyProperty DoubleClickValueProperty =
            RangeSlider.DoubleClickValueProperty.AddOwner(typeof (DevelopToolSliderControl));


        /// <summary>
        /// Defaults to null: no range collection exists until one is assigned.
        /// </summary>
        public static readonly DependencyProperty RangesProperty = DependencyProperty.Register(
            nameof(Ranges),
            typeof (RangeCollection),
            typeof (DevelopToolSliderControl),
            new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Registered with plain metadata: unlike the properties above it, it binds one-way by
        /// default.
        /// </summary>
        public static readonly DependencyProperty AllowsTickMarkValuesOnlyProperty =
            DependencyProperty.Register(
                nameof(AllowsTickMarkValuesOnly),
                typeof (bool),
                typeof (DevelopToolSliderControl),
                new FrameworkPropertyMetadata(false));

        /// <summary>
        /// Null by default, so no tick values exist until a collection is assigned.
        /// </summary>
        public static readonly DependencyProperty TicksProperty =
            DependencyProperty.Register(
                nameof(Ticks),
                typeof (DoubleCollection),
                typeof (DevelopToolSliderControl),
                new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Defaults to TickPlacement.None, so ticks are hidden until placement is set.
        /// </summary>
        public static readonly DependencyProperty TickPlacementProperty =
            DependencyProperty.Register(
                nameof(TickPlacement),
                typeof (TickPlacement),
                typeof (DevelopToolSliderControl),
                new FrameworkPropertyMetadata(TickPlacement.None));

        /// <summary>
        /// Snapping is off by default and, like the other tick properties, binds one-way by
        /// default.
        /// </summary>
        public static readonly DependencyProperty IsSnapToTickEnabledProperty =
            DependencyProperty.Register(
                nameof(IsSnapToTickEnabled),
                typeof (bool),
                typeof (DevelopToolSliderControl),
                new FrameworkPropertyMetadata(false));

        public bool IsPreview
        {
            get => (bool) GetValue(IsPreviewProperty);
            set => SetValue(IsPreviewProperty, value);
        }

        public bool IsStepping
        {
            get => (bool) GetValue(IsSteppingProperty);
            set => SetValue(IsSteppingProperty, value);
        }

        public double MaximumValue
        {
            get => (double) GetValue(MaximumValueProperty);
            set => SetValue(MaximumValueProperty, value);
        }

        public double MinimumValue
        {
            get => (double) GetValue(MinimumValueProperty);
            set => SetValue(MinimumValueProperty, value);
        }

        public int? Precision
        {
            get => (int?) GetValue(PrecisionProperty);
            set => SetValue(PrecisionProperty, value);
        }

        public double StepperPrecision
        {
            get => (double) GetValue(StepperPrecisionProperty);
            set => SetValue(StepperPrecisionProperty, value);
        }

        public double DoubleClickValue
        {
            get => (double) GetValue(DoubleClickValueProperty);
            set => SetValue(DoubleClickValueProperty, value);
        }

        public Velmelia.Interop.Persona.Units.RangeCollection Ranges
        {
            get => (Velmelia.Interop.Persona.Units.RangeCollection)GetValue(RangesProperty);
            set => SetValue(RangesProperty, value);
        }

        public bool AllowsTickMarkValuesOnly
        {
            get => (bool) GetValue(AllowsTickMarkValuesOnlyProperty);
            set => SetValue(AllowsTickMarkValuesOnlyProperty, value);
        }

        public DoubleCollection Ticks
        {
            get => (DoubleCollection) GetValue(TicksProperty);
            set => SetValue(TicksProperty, value);
        }

        public TickPlacement TickPlacement
        {
            get => (TickPlacement) GetValue(TickPlacementProperty);
            set => SetValue(TickPlacementProperty, value);
        }

        public bool IsSnapToTickEnabled
        {
            get => (bool) GetValue(IsSnapToTickEnabledProperty);
            set => SetValue(IsSnapToTickEnabledProperty, value);
        }

        public bool ShowSliderHighlight
        {
            get => (bool) GetValue(ShowSliderHighlightProperty);
            set => SetValue(ShowSliderHighlightProperty, value);
        }

        public DevelopToolSliderAppearance SliderAppearance
        {
            get => (DevelopToolSliderAppearance) GetValue(SliderAppearanceProperty);
            set => SetValue(SliderAppearanceProperty, value);
        }
        
        public Brush SliderBackground
        {
            get => (Brush)GetValue(SliderBackgroundProperty);
            set => SetValue(SliderBackgroundProperty, value);
        }

        public RasterImageSource SliderImage
        {
            get => (RasterImageSource) GetValue(SliderImageProperty);
            set => SetValue(SliderImageProperty, value);
        }

        public object SliderPreviewFill
        {
            get => GetValue(SliderPreviewFillProperty);
            set => SetValue(SliderPreviewFillProperty, value);
        }
        
        /// <summary>
        /// Its default is the RangeSlider style found by the static constructor, unless a caller
        /// overrides it.
        /// </summary>
        public Style SliderStyle
        {
            get => (Style) GetValue(SliderStyleProperty);
            set => SetValue(SliderStyleProperty, value);
        }

        public string Text
        {
            get => (string) GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public UnitType UnitType
        {
            get => (UnitType) GetValue(UnitTypeProperty);
            set => SetValue(UnitTypeProperty, value);
        }

        public double Value
        {
            get => (double) GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        /// <summary>
        /// Runs once, before the type is first used. This happens after all the inline field
        /// initializers above, so the other properties are already registered. It needs
        /// Application.Current to exist and an application-level style keyed by
        /// typeof(RangeSlider). FindResource throws if that key cannot be found.
        /// </summary>
        static DevelopToolSliderControl()
        {
            // We need to use the Style from RangeSlider, as that has all we need for Develop Tool Sliders
            Style sliderStyle = (Style)Application.Current.FindResource(typeof(RangeSlider));
            // The style found above becomes the metadata default, so every instance shares that
            // style object unless SliderStyle is set.
            SliderStyleProperty = DependencyProperty.Register(
                "SliderStyle",
                typeof (Style),
                typeof (DevelopToolSliderControl),
                new FrameworkPropertyMetadata(sliderStyle));
        }

        public DevelopToolSliderControl()
        {
            InitializeComponent();

            // Loaded can fire more than once, for example when the control is removed and re-added
            // to the visual tree. Each time, the appearance visuals are rebuilt from scratch.
            Loaded += OnDevelopToolSliderControlLoaded;
        }

        private void OnDevelopToolSliderControlLoaded(object sender, RoutedEventArgs e)
        {
            // SliderAppearance is read only here, at load time. The default branch leaves
            // SliderImage and SliderBackground as the caller set them.
            switch (SliderAppearance)
            { 
                // Contrast and Vibrance set both the background and the image. Tint and
                // WhiteBalance replace only SliderImage and keep whatever SliderBackground already
                // holds.
                case DevelopToolSliderAppearance.Contrast:
                    MakeContrast();
                    break;
                case DevelopToolSliderAppearance.Tint:
                    SliderImage = MakeTint();
                    break;
                case DevelopToolSliderAppearance.Vibrance:
                    MakeVibrance();
                    break;
                case DevelopToolSliderAppearance.WhiteBalance:
                    SliderImage = MakeWhiteBalance();
                    break;
                default:
                    break;
            }
        }

        private void MakeContrast()
        {
            // The indexer searches only this control's own ResourceDictionary and its merged
            // dictionaries, not ancestor resources. It yields null if the key is missing.
            SliderBackground = (Brush) Resources["Brush_CheckerboardSlider"];
            
            // Three stops of mid grey: fully opaque from position 0 to 0.25, then the alpha drops
            // from 1 at 0.25 to 0 at position 1. This lets the checkerboard background show
            // through towards the far end.
            SliderImage = new ColoursSource(
                new ColourProfiles(), 
                new List<RasterColour>
                { 
                    new RasterColour { x1 = .5d, x2 = .5d, x3 = .5d, alpha = 1d, position = 0.0d },
                    new RasterColour { x1 = .5d, x2 = .5d, x3 = .5d, alpha = 1d, position = 0.25d },
                    new RasterColour { x1 = .5d, x2 = .5d, x3 = .5d, alpha = 0d, position = 1.0d }
                }, 
                RasterImageSource.ColourSpace.sRGB);
        }

        private void MakeVibrance()
        {
            // Builds a hue bitmap in 8-bit unsigned format to serve as the vibrance track
            // background.
            HueRasterBitmap hueRasterBitmap = new HueRasterBitmap(
                new ColourProfiles(), 
                .0d, 
                1.0d, 
                0.5d, 
                2.0d, 
                RasterFormat.RasterFormat_U8, 
                false);

            RasterBitmapResizeConverter resizeConverter =
                new RasterBitmapResizeConverter();
                
            // ActualWidth and ActualHeight are read here, inside the Loaded handler, so they
            // reflect a completed layout pass rather than zero.
            resizeConverter.Convert(
                new object[] {ActualWidth, ActualHeight, hueRasterBitmap},
                GetType(), null, null);

            // An ImageBrush stretches its image to fill by default, so the hue bitmap covers the
            // whole background whatever the control's size.
            SliderBackground = new ImageBrush(hueRasterBitmap);

            // Uses the same opaque-to-transparent grey overlay as MakeContrast, drawn here over
            // the hue background.
            SliderImage = new ColoursSource(
                new ColourProfiles(), 
                new List<RasterColour>
                { 
                    new RasterColour { x1 = .5d, x2 = .5d, x3 = .5d, alpha = 1d, position = 0.0d },
                    new RasterColour { x1 = .5d, x2 = .5d, x3 = .5d, alpha = 1d, position = 0.25d },
                    new RasterColour { x1 = .5d, x2 = .5d, x3 = .5d, alpha = 0d, position = 1.0d }
                }, 
                RasterImageSource.ColourSpace.sRGB);
        }

        /// <summary>
        /// Static and stateless, so it can be called without an instance. Each call allocates a new
        /// ColourProfiles and ColoursSource.
        /// </summary>
        public static RasterImageSource MakeWhiteBalance()
        {
            // Only the three colour channels are set on each stop. Alpha and position keep
            // whatever RasterColour's constructor gives them.
            RasterColour c1 = new RasterColour(), c2 = new RasterColour();
            // In sRGB, (0, 0, 1) is pure blue: the cool end of the ramp.
            c1.x1 = 0d; c1.x2 = 0d; c1.x3 = 1d;
            // In sRGB, (1, 0.5, 0) is orange: the warm end. The list order below makes c1 the
            // first stop and c2 the last.
            c2.x1 = 1d; c2.x2 = 0.5d; c2.x3 = 0d;

            RasterImageSource ribs = new ColoursSource(new ColourProfiles(), new List<RasterColour> { c1, c2 }, RasterImageSource.ColourSpace.sRGB);
            return ribs;
        }

        /// <summary>
        /// Makes the tint control points, etc.
        /// </summary>
        public static RasterImageSource MakeTint()
        {
            // As in MakeWhiteBalance, only the channel values are set. Alpha and position keep
            // their constructor defaults.
            RasterColour c1 = new RasterColour(), c2 = new RasterColour();
            // In sRGB, (0, 1, 0) is pure green, used for the first stop.
            c1.x1 = 0.0; c1.x2 = 1.0; c1.x3 = 0.0;
            // In sRGB, (1, 0, 1) is magenta, the opposite end of the tint ramp.
            c2.x1 = 1.0; c2.x2 = 0.0; c2.x3 = 1.0;

            // The stops are passed in list order, green then magenta, so the ramp runs from green
            // at the start to magenta at the end.
            return new ColoursSource(
                new ColourProfiles(), 
                new List<RasterColour> { c1, c2 },
                RasterImageSource.ColourSpace.sRGB);
        }
    }
}
