/*
 * Backs a WPF colour-picking dialog that shows one colour through four cached views (RGB, hex RGB,
 * HSL and CMYK) plus a row of intensity swatches. The bound ColourDataSource is the starting
 * point, and each view is built lazily from it. A channel setter edits one view and calls Refresh,
 * which reconverts the other views from the edited one, splits the RGB view into unscaled channels
 * and an intensity, and raises PropertyChanged for every displayed value. Gestures from the
 * rectangle, wheel, sliders, parameter fields and swatches arrive on internal commands and are
 * forwarded to the Begin, Continue, End and Cancel commands bound from the FillContextDataSource
 * that serves as DataContext. The static lastBoxMode carries the chosen box mode from one dialog
 * instance to the next.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Colours;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Windows;
using DelegateCommand = Velmelia.Interop.Persona.Commands.DelegateCommand;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Velmelia.Affinity.UI.Dialogs
{
    // The namespace Velmelia.Affinity.UI.Colour hides the colour type here.
    using Colour = Velmelia.Interop.Persona.Colours.Colour;

    /// <summary>
	/// Interaction logic for ColourChooser.xaml
	/// </summary>
	public partial class ColourChooser : AffinityDialog, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by every instance. OnActiveBoxModeChanged writes it and the constructor applies
        /// it, so a newly opened chooser starts in the mode the previous one ended in; Hue is used
        /// until a mode change has happened.
        /// </summary>
        private static Box lastBoxMode = Box.Hue;

        /// <summary>
        /// Change callback for IntensitySpread. The swatch row depends on the spread, so it is
        /// rebuilt as soon as the spread changes.
        /// </summary>
        public static void OnIntensitySpreadChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            var chooser = (ColourChooser)obj;
            chooser.GenerateIntensityColours();
        }

        /// <summary>
        /// Change callback for IntensityRelativeToDocument. Turning it on or off adds or drops the
        /// view exposure in the swatch exponents, so the swatches are rebuilt.
        /// </summary>
        public static void OnIntensityRelativeToDocumentChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            var chooser = (ColourChooser)obj;
            chooser.GenerateIntensityColours();
        }

        /// <summary>
        /// Unwraps the new Box value and passes it to the instance overload, which records it in
        /// lastBoxMode and selects the data source's colour space.
        /// </summary>
        public static void OnActiveBoxModeChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            var chooser = (ColourChooser)obj;
            chooser.OnActiveBoxModeChanged((Box)e.NewValue);
        }

        #region Dependency ICommands and properties

        /// <summary>
        ///  Register the ICommand BeginEditCommand
        /// </summary>
        public static DependencyProperty BeginEditCommandProperty = DependencyProperty.Register("BeginEditCommand", typeof(ICommand), typeof(ColourChooser), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Continue the edit, before the mouse has been released.
        /// </summary>
        public static DependencyProperty ContinueEditCommandProperty = DependencyProperty.Register("ContinueEditCommand", typeof(ICommand), typeof(ColourChooser), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// End editing, always called on mouse release.
        /// </summary>
        public static DependencyProperty EndEditCommandProperty = DependencyProperty.Register("EndEditCommand", typeof(ICommand), typeof(ColourChooser), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Cancel any ongoing edit.
        /// </summary>
        public static DependencyProperty CancelEditCommandProperty = DependencyProperty.Register("CancelEditCommand", typeof(ICommand), typeof(ColourChooser), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Unlike the four edit commands above, the three parameter-edit properties are filled by
        /// the constructor with internal DelegateCommands. Those commands forward to the general
        /// Begin, Continue and End edit commands, so controls bind to these properties rather than
        /// supplying them.
        /// </summary>
        public static DependencyProperty BeginParameterEditCommandProperty = DependencyProperty.Register("BeginParameterEditCommand", typeof(ICommand), typeof(ColourChooser), new FrameworkPropertyMetadata(null));

        public static DependencyProperty ContinueParameterEditCommandProperty = DependencyProperty.Register("ContinueParameterEditCommand", typeof(ICommand), typeof(ColourChooser), new FrameworkPropertyMetadata(null));

        public static DependencyProperty EndParameterEditCommandProperty = DependencyProperty.Register("EndParameterEditCommand", typeof(ICommand), typeof(ColourChooser), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// The three intensity-edit properties are bound from the DataContext. The internal
        /// intensity handlers call them with a freshly built ColourRGB instead of the control's
        /// parameter.
        /// </summary>
        public static DependencyProperty BeginEditIntensityCommandProperty = DependencyProperty.Register("BeginEditIntensityCommand", typeof(ICommand), typeof(ColourChooser), new FrameworkPropertyMetadata(null));

        public static DependencyProperty ContinueEditIntensityCommandProperty = DependencyProperty.Register("ContinueEditIntensityCommand", typeof(ICommand), typeof(ColourChooser), new FrameworkPropertyMetadata(null));

        public static DependencyProperty EndEditIntensityCommandProperty = DependencyProperty.Register("EndEditIntensityCommand", typeof(ICommand), typeof(ColourChooser), new FrameworkPropertyMetadata(null));

        public ICommand BeginEditCommand
        {
            get { return (ICommand)GetValue(BeginEditCommandProperty); }
            set { SetValue(BeginEditCommandProperty, value); }
        }

        public ICommand ContinueEditCommand
        {
            get { return (ICommand)GetValue(ContinueEditCommandProperty); }
            set { SetValue(ContinueEditCommandProperty, value); }
        }

        public ICommand EndEditCommand
        {
            get { return (ICommand)GetValue(EndEditCommandProperty); }
            set { SetValue(EndEditCommandProperty, value); }
        }

        public ICommand CancelEditCommand
        {
            get { return (ICommand)GetValue(CancelEditCommandProperty); }
            set { SetValue(CancelEditCommandProperty, value); }
        }

        public ICommand BeginParameterEditCommand
        {
            get { return (ICommand)GetValue(BeginParameterEditCommandProperty); }
            set { SetValue(BeginParameterEditCommandProperty, value); }
        }

        public ICommand ContinueParameterEditCommand
        {
            get { return (ICommand)GetValue(ContinueParameterEditCommandProperty); }
            set { SetValue(ContinueParameterEditCommandProperty, value); }
        }

        public ICommand EndParameterEditCommand
        {
            get { return (ICommand)GetValue(EndParameterEditCommandProperty); }
            set { SetValue(EndParameterEditCommandProperty, value); }
        }

        public ICommand BeginEditIntensityCommand
        {
            get { return (ICommand)GetValue(BeginEditIntensityCommandProperty); }
            set { SetValue(BeginEditIntensityCommandProperty, value); }
        }

        public ICommand ContinueEditIntensityCommand
        {
            get { return (ICommand)GetValue(ContinueEditIntensityCommandProperty); }
            set { SetValue(ContinueEditIntensityCommandProperty, value); }
        }

        public ICommand EndEditIntensityCommand
        {
            get { return (ICommand)GetValue(EndEditIntensityCommandProperty); }
            set { SetValue(EndEditIntensityCommandProperty, value); }
        }

        /// <summary>
		/// Register the ColourDataSource property
		/// </summary>
		public static DependencyProperty ColourDataSourceProperty = DependencyProperty.Register("ColourDataSource", typeof(Colour), typeof(ColourChooser),
            new FrameworkPropertyMetadata(null, OnColourDataSourceChanged));

        /// <summary>
        /// The metadata binds two-way by default, so the constructor's plain SetBinding to
        /// CurrentColourDepth also writes changes back to the data source.
        /// </summary>
        public static DependencyProperty ColourDepthProperty = DependencyProperty.Register("ColourDepth", typeof(ColourDepth), typeof(ColourChooser),
            new FrameworkPropertyMetadata(ColourDepth.EightBit, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Uses the same change callback as ColourDataSource. A profile switch therefore reconverts
        /// every cached view, and every getter reads its channels through the new profile.
        /// </summary>
        public static DependencyProperty ColourProfileProperty = DependencyProperty.Register("ColourProfile", typeof(ColourProfiles), typeof(ColourChooser),
            new FrameworkPropertyMetadata(null, OnColourDataSourceChanged));

        /// <summary>
        /// Register the ActiveBoxMode property
        /// </summary>
        public static DependencyProperty ActiveBoxModeProperty = DependencyProperty.Register("ActiveBoxMode", typeof(Box), typeof(ColourChooser),
            new FrameworkPropertyMetadata(Box.Hue, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnActiveBoxModeChanged));

        /// <summary>
        /// Register the Is32Bit property
        /// </summary>
        public static DependencyProperty Is32BitProperty = DependencyProperty.Register("Is32Bit", typeof(bool), typeof(ColourChooser),
            new FrameworkPropertyMetadata(true));

        /// <summary>
        /// Holds the five swatches produced by GenerateIntensityColours. Each regeneration replaces
        /// the whole collection rather than editing it.
        /// </summary>
        public static DependencyProperty IntensityColoursProperty = DependencyProperty.Register("IntensityColours", typeof(IntensityColours), typeof(ColourChooser), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// The swatches are spaced 1 + IntensitySpread stops apart, so the default of 0 gives
        /// one-stop steps.
        /// </summary>
        public static DependencyProperty IntensitySpreadProperty = DependencyProperty.Register("IntensitySpread", typeof(int), typeof(ColourChooser),
            new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnIntensitySpreadChanged));

        /// <summary>
        /// When true, GenerateIntensityColours adds the current view's exposure to every swatch
        /// exponent; the default false leaves it out.
        /// </summary>
        public static DependencyProperty IntensityRelativeToDocumentProperty = DependencyProperty.Register("IntensityRelativeToDocument", typeof(bool), typeof(ColourChooser),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnIntensityRelativeToDocumentChanged));

        /// <summary>
        /// The constructor sets this to an internal command, so a swatch click sends the swatch's
        /// colour to OnSelectIntensity.
        /// </summary>
        public static DependencyProperty SelectIntensityCommandProperty = DependencyProperty.Register("SelectIntensityCommand", typeof(ICommand), typeof(ColourChooser),
            new FrameworkPropertyMetadata(null));

        /// <summary>
        /// The rectangle and wheel command sets are wired to the same four handlers, so both
        /// controls produce identical calls on the bound edit commands.
        /// </summary>
        public ICommand BeginColourRectangleEditCommand
        {
            get;
            private set;
        }

        public ICommand ContinueColourRectangleEditCommand
        {
            get;
            private set;
        }

        public ICommand EndColourRectangleEditCommand
        {
            get;
            private set;
        }

        public ICommand CancelColourRectangleEditCommand
        {
            get;
            private set;
        }

        public ICommand BeginColourWheelEditCommand
        {
            get;
            private set;
        }

        public ICommand ContinueColourWheelEditCommand
        {
            get;
            private set;
        }

        public ICommand EndColourWheelEditCommand
        {
            get;
            private set;
        }

        public ICommand CancelColourWheelEditCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// The slider commands forward to the same bound Begin, Continue, End and Cancel commands
        /// as the rectangle and wheel. They pass the slider's parameter through unchanged.
        /// </summary>
        public ICommand BeginSliderEditCommand
        {
            get;
            private set;
        }

        public ICommand ContinueSliderEditCommand
        {
            get;
            private set;
        }

        public ICommand EndSliderEditCommand
        {
            get;
            private set;
        }

        public ICommand CancelSliderEditCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Ends the edit through the bound End command and then hands the parameter to
        /// Velmelia.Windows.FocusManager.ReturnFocus.
        /// </summary>
        public ICommand FinishInternalEditCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// These internal intensity commands ignore their parameter. Each handler rebuilds the
        /// colour from the stored unscaled channels and m_i before forwarding it.
        /// </summary>
        public ICommand BeginIntensityEditCommandInternal
        {
            get;
            private set;
        }

        public ICommand ContinueIntensityEditCommandInternal
        {
            get;
            private set;
        }

        public ICommand EndIntensityEditCommandInternal
        {
            get;
            private set;
        }

        #endregion Dependency ICommands and properties

        #region Public interface

        /// <summary>
        /// Gets or sets the mode of the colour chooser
        /// </summary>
        public Box ActiveBoxMode
        {
            get { return (Box)GetValue(ActiveBoxModeProperty); }
            set { SetValue(ActiveBoxModeProperty, value); }
        }

        /// <summary>
        /// The ColourDepth of the Colour we are currently displaying.
        /// </summary>
        public ColourDepth ColourDepth
        {
            get { return (ColourDepth)GetValue(ColourDepthProperty); }
            set { SetValue(ColourDepthProperty, value); }
        }

        /// <summary>
        /// Set by ColourChooser_CurrentViewChanged from whether the new view exists; the registered
        /// default is true.
        /// </summary>
        private bool HasDocument
        {
            get { return (bool)GetValue(HasDocumentProperty); }
            set { SetValue(HasDocumentProperty, value); }
        }

        // Register the private dependency property HasDocument used to refresh the colour chooser
        public static DependencyProperty HasDocumentProperty = DependencyProperty.Register("HasDocument", typeof(bool), typeof(ColourChooser), new FrameworkPropertyMetadata(true));

        /// <summary>
        /// Each chooser owns its own BoxModes instance, exposed read-only to the XAML.
        /// </summary>
        private BoxModes boxModes = new BoxModes();

        public BoxModes BoxModes { get { return boxModes; } }

        /// <summary>
        /// Returns the ColourDataSource as ColourRGB, converting if required.
        /// </summary>
        private ColourRGB _colourRGB;

        /// <summary>
        /// Lazily builds the RGB view. A ColourRGB source is cloned, so channel setters edit the
        /// copy and not the bound ColourDataSource; any other source goes through Colour.Make
        /// without the profile.
        /// </summary>
        public ColourRGB ColourRGB
        {
            get
            {
                if (_colourRGB == null)
                {
                    if (ColourDataSource is ColourRGB)
                    {
                        _colourRGB = ColourDataSource.Clone() as ColourRGB;
                    }
                    else
                    {
                        _colourRGB = Colour.Make(ColourSpace.RGB, ColourDataSource) as ColourRGB;
                    }
                }
                return _colourRGB;
            }
        }

        public double Red
        {
            get
            {
                // Returns 0 when no RGB view was built; otherwise the channel is read through the
                // current ColourProfile.
                if (ColourRGB == null) return 0;
                return ColourRGB.GetR(ColourProfile);
            }
            set
            {
                // Edits the cached view in place and then passes that same instance to Refresh.
                // Refresh keeps the matching cache and reconverts the HSL, CMYK and hex views from
                // it.
                ColourRGB.SetR(value);
                Refresh(true, _colourRGB);
            }
        }
        public double Green
        {
            get
            {
                if (ColourRGB == null) return 0;
                return ColourRGB.GetG(ColourProfile);
            }
            set
            {
                // Same pattern as Red: the cached RGB view is edited and then handed to Refresh as
                // the source for the other views.
                ColourRGB.SetG(value);
                Refresh(true, _colourRGB);
            }
        }

        public double Blue
        {
            get
            {
                if (ColourRGB == null) return 0;
                return ColourRGB.GetB(ColourProfile);
            }
            set
            {
                // Same pattern as Red and Green, on the blue channel.
                ColourRGB.SetB(value);
                Refresh(true, _colourRGB);
            }
        }

        // These hold the 0-1 ranges of the colours, unscaled by the intensity. We only need
        // them for when we're in 32 bit mode.
        double m_iR, m_iG, m_iB = 1.0, m_i = 1.0;

        public double RedIntensityMultiplied
        {
            get
            {
                // The unscaled channel is scaled back up by the intensity for display. For
                // example, m_iR 0.5 at m_i 4 shows 2.0.
                return m_iR * m_i;
            }
            set
            {
                // The incoming value is in intensity-multiplied terms, so only it is divided by m_i
                // before UpdateFromScrollers builds a new RGB view at that intensity. Refresh then
                // keeps that instance and re-derives m_iR, m_iG, m_iB and m_i from it.
                m_iR = value / m_i;
                UpdateFromScrollers();
                Refresh(true, _colourRGB);
            }
        }

        public double GreenIntensityMultiplied
        {
            get
            {
                return m_iG * m_i;
            }
            set
            {
                // Only the edited channel is rescaled by m_i; the other two keep their stored
                // unscaled values. For example, a value of 1.5 at intensity 2 stores m_iG 0.75.
                m_iG = value / m_i;
                UpdateFromScrollers();
                Refresh(true, _colourRGB);
            }
        }

        public double BlueIntensityMultiplied
        {
            get
            {
                return m_iB * m_i;
            }
            set
            {
                // Same as Green, on the blue channel.
                m_iB = value / m_i;
                UpdateFromScrollers();
                Refresh(true, _colourRGB);
            }
        }

        // The channel setters divide by m_i, so watch out for m_i == 0 as it might cause a
        // numerical error (divide by zero).
        private void UpdateFromScrollers()
        {
            // Replaces the cache with a new view built from the three unscaled channels, alpha 1.0
            // and the current intensity. The cache is replaced rather than edited, so the earlier
            // instance is left unchanged.
            _colourRGB = new ColourRGB(m_iR, m_iG, m_iB, 1.0, m_i);
        }

        private ColourRGBHEX _colourRGBHEX;

        public ColourRGBHEX ColourRGBHEX
        {
            get
            {
                // Lazily builds the hex view the same way as the RGB view: a hex source is cloned,
                // and anything else goes through Colour.Make without the profile.
                if (_colourRGBHEX == null)
                {
                    if (ColourDataSource is ColourRGBHEX)
                    {
                        _colourRGBHEX = ColourDataSource.Clone() as ColourRGBHEX;
                    }
                    else
                    {
                        _colourRGBHEX = Colour.Make(ColourSpace.RGBHex, ColourDataSource) as ColourRGBHEX;
                    }
                }
                return _colourRGBHEX;
            }
        }

        public int RGB
        {
            get
            {
                if (ColourRGBHEX == null) return 0;
                // The hex view offers two widths, an int from GetRGB and a long from GetRGB16.
                // Both setters edit the cached hex view and refresh with it.
                return ColourRGBHEX.GetRGB(ColourProfile);
            }
            set
            {
                ColourRGBHEX.SetRGB(value);
                Refresh(true, _colourRGBHEX);
            }
        }

        public long RGB16
        {
            get
            {
                if (ColourRGBHEX == null) return 0;
                return ColourRGBHEX.GetRGB16(ColourProfile);
            }
            set
            {
                // Edits the cached hex view in its 16-bit form, then refreshes with it so that
                // view is kept and the others are rebuilt.
                ColourRGBHEX.SetRGB16(value);
                Refresh(true, _colourRGBHEX);
            }
        }

        private ColourHSL _colourHSL;

        public ColourHSL ColourHSL
        {
            get
            {
                if (_colourHSL == null)
                {
                    if (ColourDataSource is ColourHSL)
                    {
                        _colourHSL = ColourDataSource.Clone() as ColourHSL;
                    }
                    else
                    {
                        // Unlike the RGB, hex and CMYK getters, the HSL view is built with
                        // Colour.Convert and the current ColourProfile.
                        _colourHSL = Colour.Convert(ColourSpace.HSL, ColourDataSource, ColourProfile) as ColourHSL;
                    }
                }
                return _colourHSL;
            }
        }

        public double Hue
        {
            get
            {
                if (ColourHSL == null) return 0;
                return ColourHSL.GetH(ColourProfile);
            }
            set
            {
                // Writes through the backing field rather than the property. The HSL view must
                // already exist, as it does after a Hue read or any clearing Refresh.
                _colourHSL.SetH(value);
                Refresh(true, _colourHSL);
            }
        }

        public double Saturation
        {
            get
            {
                if (ColourHSL == null) return 0;
                return ColourHSL.GetS(ColourProfile);
            }
            set
            {
                // Same as Hue: edits the existing HSL view and refreshes with it as the source.
                _colourHSL.SetS(value);
                Refresh(true, _colourHSL);
            }
        }

        public double Luminance
        {
            get
            {
                if (ColourHSL == null) return 0;
                return ColourHSL.GetL(ColourProfile);
            }
            set
            {
                // Same as Hue, on lightness.
                _colourHSL.SetL(value);
                Refresh(true, _colourHSL);
            }
        }

        private ColourCMYK _colourCMYK;

        public ColourCMYK ColourCMYK
        {
            get
            {
                if (_colourCMYK == null)
                {
                    if (ColourDataSource is ColourCMYK)
                    {
                        _colourCMYK = ColourDataSource.Clone() as ColourCMYK;
                    }
                    else
                    {
                        // Non-CMYK sources go through Colour.Make without a profile. The cache is
                        // used until the next clearing Refresh replaces it.
                        _colourCMYK = Colour.Make(ColourSpace.CMYK, ColourDataSource) as ColourCMYK;
                    }
                }
                return _colourCMYK;
            }
        }

        public double Cyan
        {
            get
            {
                if (ColourCMYK == null) return 0;
                return ColourCMYK.GetC(ColourProfile);
            }
            set
            {
                // The CMYK setters follow the RGB pattern: edit the cached view, then refresh with
                // that instance so it is kept.
                ColourCMYK.SetC(value);
                Refresh(true, _colourCMYK);
            }
        }

        public double Magenta
        {
            get
            {
                if (ColourCMYK == null) return 0;
                return ColourCMYK.GetM(ColourProfile);
            }
            set
            {
                ColourCMYK.SetM(value);
                Refresh(true, _colourCMYK);
            }
        }

        public double Yellow
        {
            get
            {
                if (ColourCMYK == null) return 0;
                return ColourCMYK.GetY(ColourProfile);
            }
            set
            {
                ColourCMYK.SetY(value);
                Refresh(true, _colourCMYK);
            }
        }

        public double Black
        {
            get
            {
                if (ColourCMYK == null) return 0;
                return ColourCMYK.GetK(ColourProfile);
            }
            set
            {
                // A change to black reaches the RGB, HSL and hex views only through that Refresh.
                ColourCMYK.SetK(value);
                Refresh(true, _colourCMYK);
            }
        }

        public IFillDataSource Fill
        {
            get
            {
                // Builds a new FillDataSource on every read, from the profile and the bound
                // ColourDataSource rather than from the cached views. Refresh raises Fill so
                // bindings re-read it.
                return new FillDataSource(ColourProfile, ColourDataSource);
            }
        }

        public double Intensity
        {
            get
            {
                return m_i;
            }
            set
            {
                // Stores the value only; no Refresh or notification follows. The new m_i takes
                // effect at the next intensity rebuild or channel edit.
                m_i = value;
            }
        }

        #endregion

        /// <summary>
		/// The DataSource
		/// </summary>
		private FillContextDataSource dataSource;

        /// <summary>
        /// Creates the ColourChooser with the given data source. The constructor grabs all the data out
        /// of it thus setting the state of the colour chooser, we then wire up all the data handlers.
        /// </summary>
        /// <param name="source"></param>
        public ColourChooser(FillContextDataSource source)
        {
            InitializeComponent();

            // Register the commands
            BeginColourRectangleEditCommand = new DelegateCommand(OnInternalBeginEdit);
            // Commands are created after InitializeComponent and before the DataContext bindings,
            // so none of the bound commands exist yet while these are assigned.
            ContinueColourRectangleEditCommand = new DelegateCommand(OnInternalContinueEdit);
            EndColourRectangleEditCommand = new DelegateCommand(OnInternalEndEdit);
            CancelColourRectangleEditCommand = new DelegateCommand(OnInternalCancelEdit);
            BeginColourWheelEditCommand = new DelegateCommand(OnInternalBeginEdit);
            ContinueColourWheelEditCommand = new DelegateCommand(OnInternalContinueEdit);
            EndColourWheelEditCommand = new DelegateCommand(OnInternalEndEdit);
            CancelColourWheelEditCommand = new DelegateCommand(OnInternalCancelEdit);
            BeginSliderEditCommand = new DelegateCommand(OnBeginSliderEdit);
            ContinueSliderEditCommand = new DelegateCommand(OnContinueSliderEdit);
            EndSliderEditCommand = new DelegateCommand(OnEndSliderEdit);
            CancelSliderEditCommand = new DelegateCommand(OnCancelSliderEdit);
            // This is the only command given an explicit can-execute predicate, and that predicate
            // always returns true.
            FinishInternalEditCommand = new DelegateCommand(OnInternalFinishEdit, (parameter) => { return true; });
            BeginParameterEditCommand = new DelegateCommand(OnBeginParameterEdit);
            ContinueParameterEditCommand = new DelegateCommand(OnContinueParameterEdit);
            EndParameterEditCommand = new DelegateCommand(OnEndParameterEdit);
            BeginIntensityEditCommandInternal = new DelegateCommand(OnBeginIntensityEdit);
            ContinueIntensityEditCommandInternal = new DelegateCommand(OnContinueIntensityEdit);
            EndIntensityEditCommandInternal = new DelegateCommand(OnEndIntensityEdit);
            SelectIntensityCommand = new DelegateCommand(OnSelectIntensity);

            // Set the DataSource and the DataContext
            dataSource = new FillContextDataSource(source, true);
            // The wrapper becomes the DataContext before the SetBinding calls below, so their bare
            // paths resolve against it.
            DataContext = dataSource;

            // Bind the DataContext to the properties as needed
            SetBinding(ColourDepthProperty, "CurrentColourDepth");
            // ColourProfile is bound before ColourDataSource. Both share the change callback, so
            // each binding that delivers a value triggers a clearing Refresh.
            SetBinding(ColourProfileProperty, "ColourProfile");
            // Is32Bit still holds its registered default of true until UpdateIs32Bit runs below. A
            // source change from this binding therefore also regenerates the swatches.
            SetBinding(ColourDataSourceProperty, "CurrentColourDataSource");
            SetBinding(BeginEditCommandProperty, "BeginEditCommand");
            SetBinding(ContinueEditCommandProperty, "ContinueEditCommand");
            SetBinding(EndEditCommandProperty, "EndEditCommand");
            SetBinding(CancelEditCommandProperty, "CancelEditCommand");
            SetBinding(BeginEditIntensityCommandProperty, "BeginEditIntensityCommand");
            SetBinding(ContinueEditIntensityCommandProperty, "ContinueEditIntensityCommand");
            SetBinding(EndEditIntensityCommandProperty, "EndEditIntensityCommand");

            // Is32Bit is corrected only after the bindings are in place, using the current view at
            // construction time.
            UpdateIs32Bit();

            var srv = Application.Current.GetService<InteropService>();
            // Both a profile change and a view switch re-read Is32Bit and reconvert every cached
            // view from ColourDataSource.
            srv.DocumentICCProfileChangedNotification += Service_DocumentICCProfileChangedNotification;
            Application.Current.GetService<IDocumentViewService>().CurrentViewChanged += ColourChooser_CurrentViewChanged;
            // The assignment fires OnActiveBoxModeChanged only if the remembered mode differs from
            // the current value, Hue. If it is Hue, the data source's colour space is not set
            // here.
            ActiveBoxMode = lastBoxMode;
            // Builds the initial swatches. The method returns early if the binding left
            // ColourDataSource null.
            GenerateIntensityColours();
        }

        private void UpdateIs32Bit()
        {
            if (Velmelia.Interop.Persona.Application.GetCurrentView() == null)
            {
                Is32Bit = false;
                return;
            }
            // Is32Bit is true only when the current document's format is RasterFormat.RGBAUF. With
            // no current view it is false.
            Is32Bit = Velmelia.Interop.Persona.Application.GetCurrentView().Document.Format == RasterFormat.RGBAUF;
        }

        private void ColourChooser_CurrentViewChanged(object sender, DocumentViewEventArgs e)
        {
            // Runs on every view switch, including a switch to no view. Is32Bit is re-read and
            // Refresh(true, null) reconverts all four views from ColourDataSource with the current
            // profile.
            HasDocument = e.DocumentView != null;
            UpdateIs32Bit();
            Refresh(true, null);
        }

        private void Service_DocumentICCProfileChangedNotification(object sender, DocumentICCProfileChangedNotificationEventArgs e)
        {
            UpdateIs32Bit();
            // Same refresh as a view switch; the intensity swatches are not regenerated here.
            Refresh(true, null);
        }

        private void GenerateIntensityColours()
        {
            // No swatches are built without a source colour, so IntensityColours keeps its
            // previous value.
            if (ColourDataSource == null)
            {
                return;
            }

            var iColours = new List<IntensityColour>();
            // The spacing in stops between neighbouring swatches: spread 0 gives 1, spread 1 gives
            // 2.
            double f = 1 + IntensitySpread;

            // Exposure stays 0 unless relative mode is on and a view exists; then the view's
            // exposure shifts every swatch by that many stops.
            double exposure = 0.0;
            if (IntensityRelativeToDocument)
            {
                var view = Velmelia.Interop.Persona.Application.GetCurrentView();
                if (view != null)
                {
                    exposure = view.Exposure;
                }
            }
            // Produces exactly five swatches, n = -2 to 2. With m_i 1, spread 0 and no exposure,
            // the exponents are -2, -1, 0, 1 and 2, giving intensities 0.25, 0.5, 1, 2 and 4.
            for (int n = -2; n < 3; ++n)
            {
                double p = n * f;
                // The current intensity is taken as a base-2 exponent so swatch steps are whole
                // stops. m_i 4 gives x 2, and with spread 1 the swatches span 2^-2 to 2^6.
                double x = Math.Log(m_i, 2);

                x = x + p + exposure;

                // Each swatch keeps the current unscaled channels and changes only the intensity,
                // so it shows the same hue at another brightness.
                var rgb = new ColourRGB(m_iR, m_iG, m_iB, 1.0, Math.Pow(2, x));
                string text = "";
                // The labels show the stop offset p. The middle swatch (p 0) gets an empty label,
                // positives get a leading plus and negatives keep their minus sign, as in "-2",
                // "", "+2".
                if (p < 0)
                {
                    text = p.ToString();
                }
                else if (p > 0)
                {
                    text = new string('+', 1) + p.ToString();
                }
                iColours.Add(new IntensityColour()
                {
                    Colour = rgb,
                    Fill = new FillDataSource(ColourProfile, rgb),
                    Text = text
                });
            }
            // Replaces the whole collection, which sets the dependency property and lets bindings
            // pick up the new swatches.
            this.IntensityColours = new IntensityColours(iColours);
        }

        private void OnActiveBoxModeChanged(Box newMode)
        {
            // Remembered for the next chooser instance before the colour space is switched.
            lastBoxMode = newMode;

            // HSL, the colour wheel and the single-channel Hue, Saturation and Lightness boxes all
            // edit in HSL. RGB and CMYK map to their own spaces.
            switch (newMode)
            {
                case Box.RGB:
                    dataSource.CurrentColourSpace = ColourSpace.RGB;
                    break;
                case Box.HSL:
                case Box.HSLColourWheel:
                case Box.Hue:
                case Box.Saturation:
                case Box.Lightness:
                    dataSource.CurrentColourSpace = ColourSpace.HSL;
                    break;
                case Box.CMYK:
                    dataSource.CurrentColourSpace = ColourSpace.CMYK;
                    break;
                // Any other Box value falls back to RGB.
                default:
                    dataSource.CurrentColourSpace = ColourSpace.RGB;
                    break;

            }
        }

        /// <summary>
        /// Forwards to the bound command when one is set; with none bound, the gesture is dropped
        /// silently. The Continue, End and Cancel forwarders work the same way.
        /// </summary>
        private void OnInternalBeginEdit(object parameter)
        {
            if (BeginEditCommand != null)
            {
                BeginEditCommand.Execute(parameter);
            }
        }

        private void OnInternalContinueEdit(object parameter)
        {
            if (ContinueEditCommand != null)
            {
                ContinueEditCommand.Execute(parameter);
            }
        }

        private void OnInternalEndEdit(object parameter)
        {
            if (EndEditCommand != null)
            {
                EndEditCommand.Execute(parameter);
            }
        }

        /// <summary>
        /// The parameter-edit handlers add nothing of their own; they reuse the general Begin,
        /// Continue and End forwarders.
        /// </summary>
        private void OnBeginParameterEdit(object parameter)
        {
            OnInternalBeginEdit(parameter);
        }

        private void OnContinueParameterEdit(object parameter)
        {
            OnInternalContinueEdit(parameter);
        }

        private void OnEndParameterEdit(object parameter)
        {
            OnInternalEndEdit(parameter);
        }

        private void OnSelectIntensity(object parameter)
        {
            // The parameter is the clicked swatch's ColourRGB, but only its intensity is used. The
            // current unscaled channels are kept, so the hue is unchanged.
            var c = (ColourRGB)parameter;
            var newColour = new ColourRGB(m_iR, m_iG, m_iB, 1.0, c.Intensity);
            // Refresh reconverts all four views from the new colour and re-derives m_i, m_iR, m_iG
            // and m_iB before it is forwarded.
            Refresh(true, newColour);
            if (EndEditIntensityCommand != null)
            {
                // A swatch pick is sent as a single End call, with no matching Begin or Continue.
                EndEditIntensityCommand.Execute(newColour);
            }
            // Rebuilds the swatches around the newly chosen intensity, so the picked swatch moves
            // to the centre.
            GenerateIntensityColours();
        }

        private void OnBeginIntensityEdit(object parameter)
        {
            // The control's parameter is ignored; the colour is rebuilt from the stored channels
            // and the current m_i.
            var newColour = new ColourRGB(m_iR, m_iG, m_iB, 1.0, m_i);
            Refresh(true, newColour);
            if (BeginEditIntensityCommand != null)
            {
                // Receives the rebuilt colour rather than the raw parameter.
                BeginEditIntensityCommand.Execute(newColour);
            }
            GenerateIntensityColours();
        }

        private void OnContinueIntensityEdit(object parameter)
        {
            // Each intensity step refreshes every view, forwards the rebuilt colour and rebuilds
            // the swatch row.
            var newColour = new ColourRGB(m_iR, m_iG, m_iB, 1.0, m_i);
            Refresh(true, newColour);
            if (ContinueEditIntensityCommand != null)
            {
                ContinueEditIntensityCommand.Execute(newColour);
            }
            GenerateIntensityColours();
        }

        private void OnEndIntensityEdit(object parameter)
        {
            var newColour = new ColourRGB(m_iR, m_iG, m_iB, 1.0, m_i);
            // The final intensity step refreshes with the same rebuilt colour before forwarding it
            // to the bound End command.
            Refresh(true, newColour);
            if (EndEditIntensityCommand != null)
            {
                EndEditIntensityCommand.Execute(newColour);
            }
            GenerateIntensityColours();
        }

        private void OnInternalCancelEdit(object parameter)
        {
            if (CancelEditCommand != null)
            {
                CancelEditCommand.Execute(parameter);
            }
        }

        private void OnBeginSliderEdit(object parameter)
        {
            // Same null-guarded forwarding as OnInternalBeginEdit, with the slider's parameter
            // passed through.
            if (BeginEditCommand != null)
            {
                BeginEditCommand.Execute(parameter);
            }

        }

        private void OnContinueSliderEdit(object parameter)
        {
            if (ContinueEditCommand != null)
            {
                ContinueEditCommand.Execute(parameter);
            }
        }

        private void OnEndSliderEdit(object parameter)
        {
            if (EndEditCommand != null)
            {
                EndEditCommand.Execute(parameter);
            }
        }

        private void OnCancelSliderEdit(object parameter)
        {
            if (CancelEditCommand != null)
            {
                CancelEditCommand.Execute(parameter);
            }
        }
        private void OnInternalFinishEdit(object parameter)
        {
            // The edit is ended before focus is returned, so the bound End command runs first.
            OnInternalEndEdit(parameter);
            Velmelia.Windows.FocusManager.ReturnFocus(parameter);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Raises one change notification for the bindings on this dialog's computed
            // properties; nothing happens when no handler is attached.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public Colour ColourDataSource
        {
            // Change callback: OnColourDataSourceChanged clears every cached view and, in 32-bit
            // mode, rebuilds the swatches.
            get { return (Colour)GetValue(ColourDataSourceProperty); }
            set { SetValue(ColourDataSourceProperty, value); }
        }

		public ColourProfiles ColourProfile
		{
			get { return (ColourProfiles)GetValue( ColourProfileProperty ); }
			set { SetValue( ColourProfileProperty, value ); }
		}

		public bool Is32Bit
		{
			// Written only by UpdateIs32Bit; it decides whether a source change also regenerates
			// the intensity swatches.
			get { return (bool)GetValue( Is32BitProperty ); }
			set { SetValue( Is32BitProperty, value ); }
		}

		public IntensityColours IntensityColours
        {
			get { return (IntensityColours)GetValue( IntensityColoursProperty ); }
			set { SetValue( IntensityColoursProperty, value ); }
		}

        public int IntensitySpread
        {
            // Change callback: OnIntensitySpreadChanged rebuilds the swatches.
            get { return (int)GetValue(IntensitySpreadProperty); }
            set { SetValue(IntensitySpreadProperty, value); }
        }

        public bool IntensityRelativeToDocument
        {
            get { return (bool)GetValue(IntensityRelativeToDocumentProperty); }
            set { SetValue(IntensityRelativeToDocumentProperty, value); }
        }

        public ICommand SelectIntensityCommand
        {
            get { return (ICommand)GetValue(SelectIntensityCommandProperty); }
            set { SetValue(SelectIntensityCommandProperty, value); }
        }

        #region hexadecimal wheel control

        /// <summary>
        /// Hex decrement and increment by 0x000001
        /// </summary>
        private void Hex_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // colour may not explicitly be a Hex value but it has been
            // converted to one above; set the new value and refresh
            if (e.Delta > 0)
                ColourRGBHEX.SetRGB(Math.Min(ColourRGBHEX.GetRGB(ColourProfile) + 1, 16777215));
            else
                ColourRGBHEX.SetRGB(Math.Max(ColourRGBHEX.GetRGB(ColourProfile) - 1, 0));
            // Passes the hex cache itself, so that view keeps the stepped value and the RGB, HSL
            // and CMYK views are reconverted from it.
            Refresh(true, ColourRGBHEX);
            // A wheel tick counts as a complete edit, so only End is sent. Each tick steps by one
            // whatever the size of Delta, clamped to the 24-bit range 0 to 0xFFFFFF.
            OnInternalEndEdit(ColourRGBHEX);
        }

        #endregion

        #region Internal implementation

        /// <summary>
        /// With clearCache set, every cached view that is not the passed colour is rebuilt from it,
        /// or from ColourDataSource when no colour is passed. Then m_i and the unscaled channels
        /// are re-derived from the RGB view, and all displayed properties are announced.
        /// </summary>
        protected void Refresh(bool clearCache, object parameter)
        {
            if (clearCache)
            {
                // Any non-Colour parameter becomes null here, so the views are rebuilt from
                // ColourDataSource.
                var fillColourParameter = parameter as Colour;
                // A setter passes the cache it just edited; that one is kept and only the other
                // three are rebuilt from it. With a null parameter all four differ from it and are
                // rebuilt.
                if (fillColourParameter != _colourCMYK)
                {
                    _colourCMYK = Colour.Convert(ColourSpace.CMYK, fillColourParameter ?? ColourDataSource, ColourProfile) as ColourCMYK;
                }
                if (fillColourParameter != _colourHSL)
                {
                    _colourHSL = Colour.Convert(ColourSpace.HSL, fillColourParameter ?? ColourDataSource, ColourProfile) as ColourHSL;
                }
                if (fillColourParameter != _colourRGB)
                {
                    _colourRGB = Colour.Convert(ColourSpace.RGB, fillColourParameter ?? ColourDataSource, ColourProfile) as ColourRGB;
                }
                if (fillColourParameter != _colourRGBHEX)
                {
                    _colourRGBHEX = Colour.Convert(ColourSpace.RGBHex, fillColourParameter ?? ColourDataSource, ColourProfile) as ColourRGBHEX;
                }

                // Prefers the freshly converted RGB view and falls back to an RGB source colour.
                // If neither exists, m_i and the unscaled channels keep their old values.
                var c = _colourRGB ?? ColourDataSource as ColourRGB;
                if (c != null)
                {
                    // Splits the stored colour into an intensity and unscaled channels. For
                    // example, GetRUF 2.0 with intensity 4 gives m_iR 0.5, which
                    // RedIntensityMultiplied shows again as 2.0.
                    m_i = c.GetIntensity();
                    m_iR = c.GetRUF(ColourProfile) / m_i;
                    m_iG = c.GetGUF(ColourProfile) / m_i;
                    m_iB = c.GetBUF(ColourProfile) / m_i;
                }
            }

            // Raised even when clearCache is false, so bindings always re-read every channel, view
            // and Fill.
            OnPropertyChanged("Red");
            OnPropertyChanged("Green");
            OnPropertyChanged("Blue");
            OnPropertyChanged("RedIntensityMultiplied");
            OnPropertyChanged("GreenIntensityMultiplied");
            OnPropertyChanged("BlueIntensityMultiplied");
            OnPropertyChanged("Cyan");
            OnPropertyChanged("Magenta");
            OnPropertyChanged("Yellow");
            OnPropertyChanged("Black");
            OnPropertyChanged("Hue");
            OnPropertyChanged("Saturation");
            OnPropertyChanged("Luminance");
            OnPropertyChanged("Yellow");
            OnPropertyChanged("Black");
            OnPropertyChanged("RGB");
            OnPropertyChanged("RGB16");
            OnPropertyChanged("ColourRGB");
            OnPropertyChanged("ColourRGBHEX");
            OnPropertyChanged("ColourHSL");
            OnPropertyChanged("ColourCMYK");
            OnPropertyChanged("Fill");
            OnPropertyChanged("Intensity");
        }

        /// <summary>
        /// Provide the PropertyChanged handler for the Colour PropertyChanged event.
        /// </summary>
        public void Cm_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Re-raises any change from the watched colour object as a single "Colour"
            // notification on this dialog.
            OnPropertyChanged("Colour");
        }

        #endregion Internal implementation

        /// <summary>
        ///  React to changes in the ColourDataSource, refresh the cached colour space value.
        /// </summary>
        public static void OnColourDataSourceChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // Registered for both ColourDataSource and ColourProfile, so either change clears all
            // cached views through Refresh(true, null).
            var chooser = (ColourChooser)obj;
            chooser.Refresh(true, null);
            // Swatches are rebuilt here only in 32-bit mode; otherwise they keep their last values
            // until an intensity or spread change rebuilds them.
            if (chooser.Is32Bit)
            {
                chooser.GenerateIntensityColours();
            }
        }
    }
}
