/*
 * A WPF colour editor built on Grid that holds one Colour in the ColourDataSource dependency
 * property, exposes views of it (HSL components, a fill, a packed RGB value) and relays its child
 * controls' edit gestures to begin, continue, end and cancel commands bound from outside. When
 * ColourDataSource changes, its change callback runs Refresh, which raises PropertyChanged for the
 * derived properties so bindings in the child elements read them again; OnInitialized makes the
 * editor the DataContext of each direct child so those bindings resolve against it. FooterMode is
 * kept in line with AlphaNoiseMode: a change of alpha/noise mode re-runs the FooterMode coercion,
 * and both coercion and cycling walk the ordered list from GetAllowedFooterModes. HasDocument
 * follows the document view service only while the editor is visible.
 */
using Velmelia.Interop.Persona;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using System.ComponentModel;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Interop.Persona.Colours;
using DelegateCommand = Velmelia.Interop.Persona.Commands.DelegateCommand;

namespace Velmelia.Affinity.UI.Controls
{
    // The namespace Velmelia.Affinity.UI.Colour hides the colour type here.
    using Colour = Velmelia.Interop.Persona.Colours.Colour;

    public partial class ColourEditor : Grid, INotifyPropertyChanged
    {
        /// <summary>
        /// Global-colour edit commands, each registered with a null default, so whatever reads
        /// these properties has to allow for an unbound command.
        /// </summary>
        public static DependencyProperty BeginEditGlobalColourProperty = 
            DependencyProperty.Register("BeginEditGlobalColour", typeof(System.Windows.Input.ICommand), typeof(ColourEditor), new FrameworkPropertyMetadata(null));
        public static DependencyProperty ContinueEditGlobalColourProperty = 
            DependencyProperty.Register("ContinueEditGlobalColour", typeof(System.Windows.Input.ICommand), typeof(ColourEditor), new FrameworkPropertyMetadata(null));
        public static DependencyProperty EndEditGlobalColourProperty = 
            DependencyProperty.Register("EndEditGlobalColour", typeof(System.Windows.Input.ICommand), typeof(ColourEditor), new FrameworkPropertyMetadata(null));
        public static DependencyProperty CancelEditGlobalColourProperty = 
            DependencyProperty.Register("CancelEditGlobalColour", typeof(System.Windows.Input.ICommand), typeof(ColourEditor), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// The four general edit commands that the rectangle, wheel, slider and internal-end
        /// handlers below forward to; each handler checks for null first, so an unbound command
        /// means the gesture is dropped without error.
        /// </summary>
        public static DependencyProperty BeginEditCommandProperty =
            DependencyProperty.Register("BeginEditCommand", typeof(System.Windows.Input.ICommand), typeof(ColourEditor), new FrameworkPropertyMetadata(null));
        public static DependencyProperty ContinueEditCommandProperty =
            DependencyProperty.Register("ContinueEditCommand", typeof(System.Windows.Input.ICommand), typeof(ColourEditor), new FrameworkPropertyMetadata(null));
        public static DependencyProperty EndEditCommandProperty =
            DependencyProperty.Register("EndEditCommand", typeof(System.Windows.Input.ICommand), typeof(ColourEditor), new FrameworkPropertyMetadata(null));
        public static DependencyProperty CancelEditCommandProperty =
            DependencyProperty.Register("CancelEditCommand", typeof(System.Windows.Input.ICommand), typeof(ColourEditor), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Registered through the overload without metadata, so like the intensity, tint and alpha
        /// groups below these default to null.
        /// </summary>
        public static DependencyProperty BeginEditNoiseCommandProperty = 
            DependencyProperty.Register("BeginEditNoiseCommand", typeof(System.Windows.Input.ICommand), typeof(ColourEditor));
        public static DependencyProperty ContinueEditNoiseCommandProperty = 
            DependencyProperty.Register("ContinueEditNoiseCommand", typeof(System.Windows.Input.ICommand), typeof(ColourEditor));
        public static DependencyProperty EndEditNoiseCommandProperty = 
            DependencyProperty.Register("EndEditNoiseCommand", typeof(System.Windows.Input.ICommand), typeof(ColourEditor));
        public static DependencyProperty CancelEditNoiseCommandProperty = 
            DependencyProperty.Register("CancelEditNoiseCommand", typeof(System.Windows.Input.ICommand), typeof(ColourEditor));
        
        public static DependencyProperty BeginEditIntensityCommandProperty =
            DependencyProperty.Register("BeginEditIntensityCommand", typeof(System.Windows.Input.ICommand), typeof(ColourEditor));
        public static DependencyProperty ContinueEditIntensityCommandProperty =
            DependencyProperty.Register("ContinueEditIntensityCommand", typeof(System.Windows.Input.ICommand), typeof(ColourEditor));
        public static DependencyProperty EndEditIntensityCommandProperty =
            DependencyProperty.Register("EndEditIntensityCommand", typeof(System.Windows.Input.ICommand), typeof(ColourEditor));
        public static DependencyProperty CancelEditIntensityCommandProperty =
            DependencyProperty.Register("CancelEditIntensityCommand", typeof(System.Windows.Input.ICommand), typeof(ColourEditor));

        public static DependencyProperty BeginEditTintCommandProperty =
            DependencyProperty.Register("BeginEditTintCommand", typeof(System.Windows.Input.ICommand), typeof(ColourEditor));
        public static DependencyProperty ContinueEditTintCommandProperty =
            DependencyProperty.Register("ContinueEditTintCommand", typeof(System.Windows.Input.ICommand), typeof(ColourEditor));
        public static DependencyProperty EndEditTintCommandProperty =
            DependencyProperty.Register("EndEditTintCommand", typeof(System.Windows.Input.ICommand), typeof(ColourEditor));
        public static DependencyProperty CancelEditTintCommandProperty =
            DependencyProperty.Register("CancelEditTintCommand", typeof(System.Windows.Input.ICommand), typeof(ColourEditor));

        public static DependencyProperty BeginEditAlphaCommandProperty = 
            DependencyProperty.Register("BeginEditAlphaCommand", typeof(System.Windows.Input.ICommand), typeof(ColourEditor));
        public static DependencyProperty ContinueEditAlphaCommandProperty = 
            DependencyProperty.Register("ContinueEditAlphaCommand", typeof(System.Windows.Input.ICommand), typeof(ColourEditor));
        public static DependencyProperty EndEditAlphaCommandProperty = 
            DependencyProperty.Register("EndEditAlphaCommand", typeof(System.Windows.Input.ICommand), typeof(ColourEditor));
        public static DependencyProperty CancelEditAlphaCommandProperty = 
            DependencyProperty.Register("CancelEditAlphaCommand", typeof(System.Windows.Input.ICommand), typeof(ColourEditor));
        
        /// <summary>
        /// BindsTwoWayByDefault makes a binding on this property write back to its source without
        /// Mode=TwoWay being set; the starting value is Srgb.
        /// </summary>
        public static DependencyProperty ActiveTypeModelProperty =
            DependencyProperty.Register(
                "ActiveTypeModel",
                typeof(TypeModel),
                typeof(ColourEditor),
                new FrameworkPropertyMetadata(Velmelia.Interop.Persona.Data.TypeModel.Srgb, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// No change callback is registered, so assigning GlobalColour does not trigger Refresh the
        /// way ColourDataSource does.
        /// </summary>
        public static DependencyProperty GlobalColourProperty =
            DependencyProperty.Register("GlobalColour", typeof(Colour), typeof(ColourEditor), new FrameworkPropertyMetadata(null));
        /// <summary>
        /// Two-way by default, with OnColourDataSourceChanged as its change callback; the RGBHex
        /// setter and the recent-fill handler assign it through SetCurrentValue, which keeps an
        /// existing binding in place and, because the binding is two-way, pushes the new colour
        /// back to its source.
        /// </summary>
        public static DependencyProperty ColourDataSourceProperty =
            DependencyProperty.Register("ColourDataSource", typeof(Colour), typeof(ColourEditor),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnColourDataSourceChanged));
        /// <summary>
        /// Every conversion in Hue, Saturation, Luminance, Fill and RGBHex reads this profile, yet
        /// it has no change callback, so changing only the profile raises no PropertyChanged for
        /// those values.
        /// </summary>
        public static DependencyProperty ColourProfileProperty =
            DependencyProperty.Register("ColourProfile", typeof(ColourProfiles), typeof(ColourEditor),
                new FrameworkPropertyMetadata(null));
        public Colour GlobalColour
        {
            get { return (Colour) GetValue(GlobalColourProperty); }
            set { SetValue(GlobalColourProperty, value); }
        }
        public Colour ColourDataSource
        {
            get { return (Colour)GetValue(ColourDataSourceProperty); }
            set { SetValue(ColourDataSourceProperty, value); }
        }

        /// <summary>
        /// The currentlyactive colour profiles
        /// </summary>
        public ColourProfiles ColourProfile
        {
            get { return (ColourProfiles)GetValue(ColourProfileProperty); }
            set { SetValue(ColourProfileProperty, value); }
        }


        /// <summary>
        /// Two-way by default, with HSL as the starting space.
        /// </summary>
        public static DependencyProperty ColourSpaceProperty =
            DependencyProperty.Register("ColourSpace", typeof(ColourSpace), typeof(ColourEditor),
                new FrameworkPropertyMetadata(ColourSpace.HSL, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Defaults to eight-bit; like geometry below, it is registered without a callback or
        /// two-way binding.
        /// </summary>
        public static DependencyProperty ColourDepthProperty =
            DependencyProperty.Register("ColourDepth", typeof(ColourDepth), typeof(ColourEditor),
                new FrameworkPropertyMetadata(ColourDepth.EightBit));

        public static DependencyProperty ColourGeometryProperty =
            DependencyProperty.Register("ColourGeometry", typeof(ColourGeometry), typeof(ColourEditor),
                new FrameworkPropertyMetadata(ColourGeometry.Square));

        /// <summary>
        /// Two-way by default and starting on Hue, so a binding on the box mode writes the user's
        /// choice back to its source.
        /// </summary>
        public static DependencyProperty ActiveBoxModeProperty =
            DependencyProperty.Register("ActiveBoxMode", typeof(Box), typeof(ColourEditor), new FrameworkPropertyMetadata(Box.Hue, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public static DependencyProperty ShowSelectorsProperty =
            DependencyProperty.Register("ShowSelectors", typeof(bool), typeof(ColourEditor), new FrameworkPropertyMetadata(true));

        /// <summary>
        /// No change callback (null) but a coercion callback, CoerceFooterMode, which WPF runs on
        /// every set and whenever CoerceValue is called; the Opacity default is not itself passed
        /// through coercion until one of those happens.
        /// </summary>
        public static DependencyProperty FooterModeProperty =
            DependencyProperty.Register("FooterMode", typeof(FooterMode), typeof(ColourEditor), new FrameworkPropertyMetadata(FooterMode.Opacity, null, CoerceFooterMode));
        public static DependencyProperty IsFooterEnabledProperty = 
            DependencyProperty.Register("IsFooterEnabled", typeof(bool), typeof(ColourEditor), new FrameworkPropertyMetadata(true));

        /// <summary>
        /// Starts on Noise; every change re-coerces FooterMode through OnAlphaNoiseModeChanged.
        /// </summary>
        public static DependencyProperty AlphaNoiseModeProperty =
            DependencyProperty.Register("AlphaNoiseMode", typeof(AlphaNoiseMode), typeof(ColourEditor), new FrameworkPropertyMetadata(AlphaNoiseMode.Noise, OnAlphaNoiseModeChanged));

        public static DependencyProperty ShowTrackGeometryProperty =
            DependencyProperty.Register("ShowTrackGeometry", typeof(bool), typeof(ColourEditor));

        /// <summary>
        /// No metadata, so RecentFills is null until a binding or caller supplies a collection.
        /// </summary>
        public static DependencyProperty RecentFillsProperty =
            DependencyProperty.Register("RecentFills", typeof(ObservableCollection<SwatchPaletteItem>), typeof(ColourEditor));

        public static DependencyProperty BrushNoneCommandProperty =
            DependencyProperty.Register("BrushNoneCommand", typeof(System.Windows.Input.ICommand), typeof(ColourEditor), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Starts locked (true) and binds two-way by default.
        /// </summary>
        public static DependencyProperty IsColourSpaceLockedProperty =
            DependencyProperty.Register("IsColourSpaceLocked", typeof(bool), typeof(ColourEditor), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Overriding DefaultStyleKey makes WPF look up an implicit style keyed by ColourEditor
        /// instead of the one keyed by the base Grid type.
        /// </summary>
        static ColourEditor()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ColourEditor), new FrameworkPropertyMetadata(typeof(ColourEditor)));
        }

        /// <summary>
        /// Returns the requested mode if it appears in the allowed list for the current alpha/noise
        /// mode, otherwise the list's first entry; for example, with an allowed list of [Opacity,
        /// Noise], a request for Intensity coerces to Opacity. When the allowed list is empty, or d
        /// is not a ColourEditor, the value passes through unchanged. Since Intensity's presence
        /// depends on the open document, the same request can coerce differently depending on which
        /// view is current.
        /// </summary>
        private static object CoerceFooterMode(DependencyObject d, object value)
        {
            FooterMode footerMode = (FooterMode)value;
            // The 'as' guard keeps the callback from throwing if it is invoked with an object that
            // is not a ColourEditor.
            var c = d as ColourEditor;
            if(c != null)
            {
                // Get all the footer modes allowed for this alpha/noise mode
                // The first entry in the list will be a footer mode that is valid for this alpha/noise mode
                var allowedFooterModes = c.GetAllowedFooterModes();
                if(allowedFooterModes.Count > 0)
                {
                    FooterMode firstFooterMode = allowedFooterModes[0];
                    
                    // If the requested footer mode is not valid for this alpha/noise mode, then return the first valid footer mode
                    int index = allowedFooterModes.IndexOf(footerMode);
                    if(index == -1)
                    {
                        return firstFooterMode;
                    }
                }
            }
            return value;   // Return unchanged
        }

        /// <summary>
        /// Forces the coercion above to run again, so a footer mode that the new alpha/noise mode
        /// does not allow is replaced by its first allowed mode instead of lingering.
        /// </summary>
        public static void OnAlphaNoiseModeChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // A direct cast is enough here because the property is registered with ColourEditor as
            // its owner.
            ColourEditor c = (ColourEditor)obj;
            c.CoerceValue(FooterModeProperty);
        }

        /// <summary>
        /// Event handler which will reevaluate all our properties if the data context has changed
        /// </summary>
        public static void OnColourDataSourceChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // Runs after WPF has stored the new value, so Refresh and the derived getters it
            // notifies already see the new Colour.
            ColourEditor c = (ColourEditor)obj;
            
            // Refresh all our properties, as they may have changed based on the new Colour object's properties
            c.Refresh();
        }

        /// <summary>
        /// These CLR wrappers only call GetValue and SetValue; bindings, styles and SetCurrentValue
        /// reach the dependency property directly and skip them, so any logic tied to a change
        /// belongs in the metadata callbacks rather than in these setters.
        /// </summary>
        public bool IsColourSpaceLocked
        {
            get { return (bool)GetValue(IsColourSpaceLockedProperty); }
            set { SetValue(IsColourSpaceLockedProperty, value); }
        }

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

        public ICommand BeginEditGlobalColour
        {
            get { return (ICommand)GetValue(BeginEditGlobalColourProperty); }
            set { SetValue(BeginEditGlobalColourProperty, value); }
        }

        public ICommand ContinueEditGlobalColour
        {
            get { return (ICommand)GetValue(ContinueEditGlobalColourProperty); }
            set { SetValue(ContinueEditGlobalColourProperty, value); }
        }

        public ICommand EndEditGlobalColour
        {
            get { return (ICommand)GetValue(EndEditGlobalColourProperty); }
            set { SetValue(EndEditGlobalColourProperty, value); }
        }

        public ICommand CancelEditGlobalColour
        {
            get { return (ICommand)GetValue(CancelEditGlobalColourProperty); }
            set { SetValue(CancelEditGlobalColourProperty, value); }
        }

        public ICommand BeginEditNoiseCommand
        {
            get { return (ICommand)GetValue(BeginEditNoiseCommandProperty); }
            set { SetValue(BeginEditNoiseCommandProperty, value); }
        }

        public ICommand ContinueEditNoiseCommand
        {
            get { return (ICommand)GetValue(ContinueEditNoiseCommandProperty); }
            set { SetValue(ContinueEditNoiseCommandProperty, value); }
        }

        public ICommand EndEditNoiseCommand
        {
            get { return (ICommand)GetValue(EndEditNoiseCommandProperty); }
            set { SetValue(EndEditNoiseCommandProperty, value); }
        }

        public ICommand CancelEditNoiseCommand
        {
            get { return (ICommand)GetValue(CancelEditNoiseCommandProperty); }
            set { SetValue(CancelEditNoiseCommandProperty, value); }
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

        public ICommand CancelEditIntensityCommand
        {
            get { return (ICommand)GetValue(CancelEditIntensityCommandProperty); }
            set { SetValue(CancelEditIntensityCommandProperty, value); }
        }

        public ICommand BeginEditTintCommand
        {
            get { return (ICommand)GetValue(BeginEditTintCommandProperty); }
            set { SetValue(BeginEditTintCommandProperty, value); }
        }

        public ICommand ContinueEditTintCommand
        {
            get { return (ICommand)GetValue(ContinueEditTintCommandProperty); }
            set { SetValue(ContinueEditTintCommandProperty, value); }
        }

        public ICommand EndEditTintCommand
        {
            get { return (ICommand)GetValue(EndEditTintCommandProperty); }
            set { SetValue(EndEditTintCommandProperty, value); }
        }

        public ICommand CancelEditTintCommand
        {
            get { return (ICommand)GetValue(CancelEditTintCommandProperty); }
            set { SetValue(CancelEditTintCommandProperty, value); }
        }

        public ICommand BeginEditAlphaCommand
        {
            get { return (ICommand)GetValue(BeginEditAlphaCommandProperty); }
            set { SetValue(BeginEditAlphaCommandProperty, value); }
        }

        public ICommand ContinueEditAlphaCommand
        {
            get { return (ICommand)GetValue(ContinueEditAlphaCommandProperty); }
            set { SetValue(ContinueEditAlphaCommandProperty, value); }
        }

        public ICommand EndEditAlphaCommand
        {
            get { return (ICommand)GetValue(EndEditAlphaCommandProperty); }
            set { SetValue(EndEditAlphaCommandProperty, value); }
        }

        public ICommand CancelEditAlphaCommand
        {
            get { return (ICommand)GetValue(CancelEditAlphaCommandProperty); }
            set { SetValue(CancelEditAlphaCommandProperty, value); }
        }

        public ObservableCollection<SwatchPaletteItem> RecentFills
        {
            get { return (ObservableCollection<SwatchPaletteItem>)GetValue(RecentFillsProperty); }
            set { SetValue(RecentFillsProperty, value); }
        }

        public ICommand BrushNoneCommand
        {
            get { return (ICommand)GetValue(BrushNoneCommandProperty); }
            set { SetValue(BrushNoneCommandProperty, value); }
        }

        /// <summary>
        /// Built once in the constructor and exposed with private setters; they raise no change
        /// notification, so bindings have to read them after construction.
        /// </summary>
        public ICommand BeginColourRectangleEditCommand { get; private set; }
        public ICommand ContinueColourRectangleEditCommand { get; private set; }
        public ICommand EndColourRectangleEditCommand { get; private set; }
        public ICommand CancelColourRectangleEditCommand { get; private set; }
        public ICommand BeginColourWheelEditCommand { get; private set; }
        public ICommand ContinueColourWheelEditCommand { get; private set; }
        public ICommand EndColourWheelEditCommand { get; private set; }
        public ICommand CancelColourWheelEditCommand { get; private set; }
        public ICommand BeginSliderEditCommand { get; private set; }
        public ICommand ContinueSliderEditCommand { get; private set; }
        public ICommand EndSliderEditCommand { get; private set; }
        public ICommand CancelSliderEditCommand { get; private set; }
        public ICommand EndInternalEditCommand { get; private set; }
        public ICommand CycleFooterModeCommand { get; private set; }
        public ICommand SingleClickRecentFillCommand { get; private set; }

        /// <summary>
        /// A per-instance collection, created with the field and exposed read-only for the child
        /// elements to bind to.
        /// </summary>
        private ColourSpaces colourSpaces = new ColourSpaces();
        public ColourSpaces ColourSpaces { get { return colourSpaces; } }

        private BoxModes boxModes = new BoxModes();
        public BoxModes BoxModes { get { return boxModes; } }

        public TypeModel ActiveTypeModel 
        {
            get { return (TypeModel)GetValue(ActiveTypeModelProperty); }
            set { SetValue(ActiveTypeModelProperty, value); }
        }


        public Box ActiveBoxMode 
        {
            get { return (Box)GetValue(ActiveBoxModeProperty); }
            set { SetValue(ActiveBoxModeProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating the colour space.
        /// </summary>
        public ColourSpace ColourSpace
        {
            get { return (ColourSpace)GetValue(ColourSpaceProperty);  }
            set { SetValue(ColourSpaceProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating the colour depth.
        /// </summary>
        public ColourDepth ColourDepth
        {
            get { return (ColourDepth)GetValue(ColourDepthProperty); }
            set { SetValue(ColourDepthProperty, value); }
        }


        /// <summary>
        /// Gets or sets a value indicating the colour geometry.
        /// </summary>
        public ColourGeometry ColourGeometry
        {
            get { return (ColourGeometry)GetValue(ColourGeometryProperty); }
            set { SetValue(ColourGeometryProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating the changing state of the footer.
        /// </summary>
        public FooterMode FooterMode
        {
            get { return (FooterMode)GetValue(FooterModeProperty); }
            set { SetValue(FooterModeProperty, value); }
        }

        /// <summary>
        /// Gets or sets a flag indicating whether the footer is enabled.
        /// </summary>
        public bool IsFooterEnabled
        {
            get { return (bool)GetValue(IsFooterEnabledProperty); }
            set { SetValue(IsFooterEnabledProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating the Alpha/noise mode. Alpha only, noise only, alpha and noise.
        /// </summary>
        public AlphaNoiseMode AlphaNoiseMode
        {
            get { return (AlphaNoiseMode)GetValue(AlphaNoiseModeProperty); }
            set { SetValue(AlphaNoiseModeProperty, value); }
        }

        public bool ShowTrackGeometry
        {
            get { return (bool)GetValue(ShowTrackGeometryProperty); }
            set { SetValue(ShowTrackGeometryProperty, value); }
        }

        public static DependencyProperty IsExpandedProperty = DependencyProperty.Register("IsExpanded", typeof(bool), typeof(ColourEditor), new FrameworkPropertyMetadata(false));

        public bool IsExpanded
        {
            get { return (bool)GetValue(IsExpandedProperty); }
            set { SetValue(IsExpandedProperty, value); }
        }

        public bool ShowSelectors
        {
            get { return (bool)GetValue(ShowSelectorsProperty); }
            set { SetValue(ShowSelectorsProperty, value); }
        }

        /// <summary>
        /// Starts false and is only refreshed by the visibility and view-change handlers, so it
        /// reflects the service's state from the moment the editor was last shown.
        /// </summary>
        public static DependencyProperty HasDocumentProperty =
            DependencyProperty.Register("HasDocument", typeof(bool), typeof(ColourEditor), new FrameworkPropertyMetadata(false));

        public bool HasDocument
        {
            get { return (bool)GetValue(HasDocumentProperty); }
            set { SetValue(HasDocumentProperty, value); }
        }

        // When true, altering the virtual Hue value will also change the saturation. 
        public static DependencyProperty ForceSaturationProperty = 
            DependencyProperty.Register("ForceSaturation", typeof(bool), typeof(ColourEditor), new FrameworkPropertyMetadata(false));

        public bool ForceSaturation
        {
            get { return (bool)GetValue(ForceSaturationProperty); }
            set { SetValue(ForceSaturationProperty, value); }
        }

        /// <summary>
        /// Reads ColourHSL once for the null check and again for GetH, so when the data source is
        /// not already HSL the conversion runs twice; a null HSL colour yields 0.
        /// </summary>
        public double Hue
        {
            get
            {
                ColourHSL hslColour = this.ColourHSL;
                if(hslColour != null)
                    return this.ColourHSL.GetH(ColourProfile);
                return 0;
            }
        }

        /// <summary>
        /// Reads ColourHSL once and returns 0 when it is null; the component comes from the HSL
        /// colour under ColourProfile.
        /// </summary>
        public double Saturation
        {
            get
            {
                ColourHSL hslColour = this.ColourHSL;
                if(hslColour != null)
                    return hslColour.GetS(ColourProfile);
                return 0;
            }
        }

        public double Luminance
        {
            get
            {
                ColourHSL hslColour = this.ColourHSL;
                if(hslColour != null)
                    return hslColour.GetL(ColourProfile);
                return 0;
            }
        }

        /// <summary>
        /// Null when no colour is set; otherwise a fill freshly built by the data source under the
        /// current profile, which Refresh does not announce.
        /// </summary>
        public IFillDataSource Fill
        {
            get 
            {
                if (ColourDataSource == null)
                    return null;
                return ColourDataSource.GetFill(ColourProfile);
            }
        }

        /// <summary>
        /// Reading converts ColourDataSource to the RGBHex space under ColourProfile on every
        /// access, so the result is a fresh conversion rather than a stored field.
        /// </summary>
        public int RGBHex
        {
            // Converts on each read, so two reads return equal numbers but come from separate
            // conversions of the current data source.
            get
            {
                ColourRGBHEX rgbhexColour = Colour.Convert(ColourSpace.RGBHex, ColourDataSource, ColourProfile) as ColourRGBHEX;
                return rgbhexColour.GetRGB(ColourProfile);
            }
            // Converts the current colour to an RGBHex object, stores the packed value in it and
            // makes that object the new ColourDataSource, so after this setter the data source is
            // an RGBHex colour. The change callback and Refresh follow when the reference differs
            // from the old one; the new colour is then sent through the end-edit path as a
            // finished edit, with no begin-edit call first.
            set
            {
                ColourRGBHEX rgbhexColour = Colour.Convert(ColourSpace.RGBHex, ColourDataSource, ColourProfile) as ColourRGBHEX;
                rgbhexColour.SetRGB(value);

                this.SetCurrentValue(ColourDataSourceProperty, rgbhexColour);
                // Goes through the wheel end handler so EndEditCommand gets the colour object
                // itself rather than a substitute or a DataContext.
                OnEndColourWheelEdit(this.ColourDataSource);
            }
        }

        /// <summary>
        /// Gets the underlying HSLColour object.
        /// </summary>
        public ColourHSL ColourHSL
        {
            // An HSL source is returned as is, with no copy, so changes made through it affect the
            // data source directly; any other space is converted with a null profile, unlike
            // RGBHex, which passes ColourProfile.
            get
            {
                if (this.ColourDataSource is ColourHSL)
                    return this.ColourDataSource as ColourHSL;
                return Colour.Convert(ColourSpace.HSL, this.ColourDataSource, null) as ColourHSL;
            }
        }

        /// <summary>
        /// InitializeComponent runs first to build the XAML tree; the internal commands and the
        /// visibility hook are set up after it.
        /// </summary>
        public ColourEditor()
        {
            InitializeComponent();

            this.BeginColourRectangleEditCommand = new DelegateCommand(OnBeginColourRectangleEdit);
            this.ContinueColourRectangleEditCommand = new DelegateCommand(OnContinueColourRectangleEdit);
            this.EndColourRectangleEditCommand = new DelegateCommand(OnEndColourRectangleEdit);
            this.CancelColourRectangleEditCommand = new DelegateCommand(OnCancelColourRectangleEdit);
            this.BeginColourWheelEditCommand = new DelegateCommand(OnBeginColourWheelEdit);
            this.ContinueColourWheelEditCommand = new DelegateCommand(OnContinueColourWheelEdit);
            this.EndColourWheelEditCommand = new DelegateCommand(OnEndColourWheelEdit);
            this.CancelColourWheelEditCommand = new DelegateCommand(OnCancelColourWheelEdit);
            this.BeginSliderEditCommand = new DelegateCommand(OnBeginSliderEdit);
            this.ContinueSliderEditCommand = new DelegateCommand(OnContinueSliderEdit);
            this.EndSliderEditCommand = new DelegateCommand(OnEndSliderEdit);
            this.CancelSliderEditCommand = new DelegateCommand(OnCancelSliderEdit);
            // Only this command is given an explicit predicate, one that always returns true, so
            // it can execute at any time.
            this.EndInternalEditCommand = new DelegateCommand(OnInternalEndEdit, (object parameter) => true);
            this.CycleFooterModeCommand = new DelegateCommand(OnCycleFooterMode);
            this.SingleClickRecentFillCommand = new DelegateCommand(OnSingleClickRecentFill);

            // The document view subscription is tied to visibility, not construction, so the
            // service holds a reference to this editor only while it is shown.
            this.IsVisibleChanged += ColourEditor_IsVisibleChanged;
        }

        /// <summary>
        /// IsVisibleChanged fires only when the value actually flips, so subscriptions and
        /// unsubscriptions alternate and stay balanced. HasDocument is recomputed on becoming
        /// visible because view changes that happened while the editor was hidden were not
        /// observed.
        /// </summary>
        private void ColourEditor_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if(this.IsVisible)
            {
                this.HasDocument = Velmelia.Interop.Persona.Application.Current.GetService<Velmelia.Interop.Persona.Services.IDocumentViewService>().CurrentDocument != null;
                Velmelia.Interop.Persona.Application.Current.GetService<Velmelia.Interop.Persona.Services.IDocumentViewService>().CurrentViewChanged += ColourEditor_CurrentViewChanged;
            }
            else
            {
                Velmelia.Interop.Persona.Application.Current.GetService<Velmelia.Interop.Persona.Services.IDocumentViewService>().CurrentViewChanged -= ColourEditor_CurrentViewChanged;
            }
        }

        /// <summary>
        /// Asks the service for CurrentDocument again instead of reading the event arguments;
        /// FooterMode is not re-coerced here even though the Intensity mode depends on the current
        /// document.
        /// </summary>
        private void ColourEditor_CurrentViewChanged(object sender, Velmelia.Interop.Persona.DocumentViewEventArgs e)
        {
            this.HasDocument = Velmelia.Interop.Persona.Application.Current.GetService<Velmelia.Interop.Persona.Services.IDocumentViewService>().CurrentDocument != null;
        }

        /// <summary>
        /// Each direct child gets the editor as its DataContext, so the children's bindings resolve
        /// against this control's properties and commands rather than an inherited context; every
        /// child has to be a FrameworkElement because the loop casts each one.
        /// </summary>
        protected override void OnInitialized(System.EventArgs e)
        {
            base.OnInitialized(e);

            foreach (FrameworkElement child in this.Children)
            {
                child.DataContext = this;
            }
        }


        /// <summary>
        /// Does nothing when there are no PropertyChanged subscribers. Otherwise it announces the
        /// derived colour values that depend on ColourDataSource, so bindings read them again after
        /// the data source has been replaced.
        /// </summary>
        private void Refresh()
        {
            if(this.PropertyChanged != null)
            {
                // Recalculate our dependant colour representation properties
                this.PropertyChanged(this, new PropertyChangedEventArgs("Hue"));
                this.PropertyChanged(this, new PropertyChangedEventArgs("Saturation"));
                this.PropertyChanged(this, new PropertyChangedEventArgs("Luminance"));

                this.PropertyChanged(this, new PropertyChangedEventArgs("RectangleValues"));

                this.PropertyChanged(this, new PropertyChangedEventArgs("RGBHex"));
            }
        }


        /// <summary>
        /// Capturing on a left press, including one that bubbles up from a child that did not
        /// handle it, sends later mouse events to the editor until release, so a drag that leaves
        /// the control still ends here.
        /// </summary>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            this.CaptureMouse();
            base.OnMouseLeftButtonDown(e);
        }

        /// <summary>
        /// Releasing capture on button up ends the drag started above; without it the editor would
        /// keep receiving all mouse input.
        /// </summary>
        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            this.ReleaseMouseCapture();
            base.OnMouseLeftButtonUp(e);
        }

        /// <summary>
        /// Rectangle gestures may pass no parameter, so a null parameter is replaced with the
        /// current ColourDataSource; the other three rectangle handlers below do the same.
        /// </summary>
        private void OnBeginColourRectangleEdit(object parameter)
        {
            if (this.BeginEditCommand != null)
                this.BeginEditCommand.Execute((parameter == null) ? this.ColourDataSource : parameter);
        }

        private void OnContinueColourRectangleEdit(object parameter)
        {
            if (this.ContinueEditCommand != null)
                this.ContinueEditCommand.Execute((parameter == null) ? this.ColourDataSource : parameter);
        }

        private void OnEndColourRectangleEdit(object parameter)
        {
            if (this.EndEditCommand != null)
                this.EndEditCommand.Execute((parameter == null) ? this.ColourDataSource : parameter);
        }

        private void OnCancelColourRectangleEdit(object parameter)
        {
            if (this.CancelEditCommand != null)
                this.CancelEditCommand.Execute((parameter == null) ? this.ColourDataSource : parameter);
        }


        /// <summary>
        /// Wheel handlers forward their parameter unchanged, including null, to the matching
        /// general edit command.
        /// </summary>
        private void OnBeginColourWheelEdit(object parameter)
        {
            if(this.BeginEditCommand != null)
                this.BeginEditCommand.Execute(parameter);
        }
        private void OnContinueColourWheelEdit(object parameter)
        {
            if(this.ContinueEditCommand != null)
                this.ContinueEditCommand.Execute(parameter);
        }
        private void OnEndColourWheelEdit(object parameter)
        {
            if(this.EndEditCommand != null)
                this.EndEditCommand.Execute(parameter);
        }
        private void OnCancelColourWheelEdit(object parameter)
        {
            if(this.CancelEditCommand != null)
                this.CancelEditCommand.Execute(parameter);
        }



        /// <summary>
        /// A slider may pass itself as the parameter; in that case its DataContext goes to the
        /// command instead of the element, and any other parameter is passed through as is. The
        /// continue, end and cancel slider handlers below follow the same rule.
        /// </summary>
        private void OnBeginSliderEdit(object parameter)
        {
            if (this.BeginEditCommand != null)
                this.BeginEditCommand.Execute((parameter is FrameworkElement) ? (parameter as FrameworkElement).DataContext : parameter);
        }

        private void OnContinueSliderEdit(object parameter)
        {
            if (this.ContinueEditCommand != null)
                this.ContinueEditCommand.Execute((parameter is FrameworkElement) ? (parameter as FrameworkElement).DataContext : parameter);
        }

        private void OnEndSliderEdit(object parameter)
        {
            if (this.EndEditCommand != null)
                this.EndEditCommand.Execute((parameter is FrameworkElement) ? (parameter as FrameworkElement).DataContext : parameter);
        }

        private void OnCancelSliderEdit(object parameter)
        {
            if (this.CancelEditCommand != null)
                this.CancelEditCommand.Execute((parameter is FrameworkElement) ? (parameter as FrameworkElement).DataContext : parameter);
        }

        /// <summary>
        /// Same forwarding as the wheel end handler; only the command that calls it differs, and
        /// that command's predicate always allows execution.
        /// </summary>
        private void OnInternalEndEdit(object parameter)
        {
            if (this.EndEditCommand != null)
                this.EndEditCommand.Execute(parameter);
        }

        /// <summary>
        /// Gets a list of footer modes that are allowed for available for a certain alpha/noise mode.
        /// </summary>
        public static List<FooterMode> GetAllowedFooterModes(AlphaNoiseMode alphaNoiseMode)
        {
            // The order of the checks below fixes the list order as None, Opacity, Noise,
            // Intensity, and that order matters: coercion and EnsureValidFooterMode fall back to
            // the first entry, and cycling steps through the entries in this order. For example,
            // if only the Alpha and Noise checks pass, the list is [Opacity, Noise].
            var footerModes = new List<FooterMode>();

            if(alphaNoiseMode.HasFlag(AlphaNoiseMode.None))
            {
                footerModes.Add(FooterMode.None);
            }

            if(alphaNoiseMode.HasFlag(AlphaNoiseMode.Alpha))
            {
                footerModes.Add(FooterMode.Opacity);
            }

            if(alphaNoiseMode.HasFlag(AlphaNoiseMode.Noise))
            {
                footerModes.Add(FooterMode.Noise);
            }

            // Intensity is offered only when the flag is set and the current view has a document
            // in RGBAUF (32-bit) format. With no view, or no document, the mode is left out even
            // when the flag asks for it.
            if (alphaNoiseMode.HasFlag(AlphaNoiseMode.Intensity))
            {
                // This makes the result depend on the application's current view as well as the
                // flags, so the same alpha/noise mode can give different lists as documents
                // change.
                var currentView = Velmelia.Interop.Persona.Application.GetCurrentView();
                if (currentView != null && currentView.Document != null)
                {
                    if (currentView.Document.Format == RasterFormat.RGBAUF)
                    {
                        footerModes.Add(FooterMode.Intensity);
                    }
                }
            }

            return footerModes;
        }

        /// <summary>
        /// Gets a list of footer modes that are allowed for available for the current alpha/noise mode
        /// for this colour editor.
        /// </summary>
        private List<FooterMode> GetAllowedFooterModes()
        {
            return GetAllowedFooterModes(this.AlphaNoiseMode);
        }

        public static bool GetNextFooterMode(AlphaNoiseMode alphaNoiseMode, FooterMode footerMode, ref FooterMode nextFooterMode)
        {
            // Determine the allowed footer modes for the given alpha/noise mode, and figure out the next eligible in the cycle
            List<FooterMode> footerModes = GetAllowedFooterModes(alphaNoiseMode);
            // With nothing allowed, false is returned and the caller's nextFooterMode is left as
            // it was.
            if(footerModes.Count == 0 )
            {
                return false;
            }

            // Preset to the first entry so the not-found branch can return right away with the
            // fallback.
            nextFooterMode = footerModes[0];
            int nextFooterModeIndex = footerModes.IndexOf(footerMode);
            if (nextFooterModeIndex == -1)
            {
                // Current footer mode is not valid for this alpha/noise mode, so replace it with first one on the allowed list
                return true;
            }
            else
            {
                // Advance to the next allowed footer mode
                nextFooterModeIndex++;
                // Wraps around: with [Opacity, Noise] and the current mode Noise, the index goes
                // from 1 to 2, which is past the end, so it resets to 0 and Opacity comes next.
                if (nextFooterModeIndex >= footerModes.Count)
                    nextFooterModeIndex = 0;
                nextFooterMode = footerModes[nextFooterModeIndex];
                return true;
            }
        }

        /// <summary>
        /// Uses this editor's current alpha/noise mode and footer mode as inputs to the static
        /// cycle logic.
        /// </summary>
        private bool GetNextFooterMode(ref FooterMode nextFooterMode)
        {
            return GetNextFooterMode(this.AlphaNoiseMode, this.FooterMode, ref nextFooterMode);
        }

        private void OnCycleFooterMode(object parameter)
        {
            // The Opacity seed only matters if GetNextFooterMode returns false, and in that case
            // it is not used, since the footer mode is left unchanged.
            FooterMode nextFooterMode = FooterMode.Opacity;
            if(this.GetNextFooterMode(ref nextFooterMode))
            {
                // Assigning through the property wrapper still passes through CoerceFooterMode,
                // which accepts the value because it was taken from the same allowed list.
                this.FooterMode = nextFooterMode;
            }
        }

        /// <summary>
        /// Does what the coercion does, but when called directly; this is useful when the allowed
        /// list has changed without a change to AlphaNoiseMode, for example when Intensity becomes
        /// unavailable. It returns false and leaves FooterMode alone when no mode is allowed, and
        /// returns true whether or not a change was made.
        /// </summary>
        public bool EnsureValidFooterMode()
        {
            var footerModes = this.GetAllowedFooterModes();
            if(footerModes.Count == 0) 
               return false;

            FooterMode firstEligibleFotterMode = footerModes[0];
            int currentForterModeIndex = footerModes.IndexOf(this.FooterMode);
            if (currentForterModeIndex == -1)
                this.FooterMode = firstEligibleFotterMode;

            return true;
        }

        
        /// <summary>
        /// Gets the default drag handler in use by the colour editor's recent swatch collection, to accept and process drop events.
        /// </summary>
        public DefaultSwatchesDragHandler DefaultDragHandler
        {
          // Each read builds a new handler, so repeated reads never return the same instance.
          get { return new DefaultSwatchesDragHandler(); }
        }


        /// <summary>
        /// Anything other than a FillDataSource is ignored. A fill becomes the new
        /// ColourDataSource, and the result is reported at once through the end-edit command, with
        /// no begin or continue step before it.
        /// </summary>
        private void OnSingleClickRecentFill(object parameter)
        {
            // Called when a recentfill single click command is fired
            // Parameter will be the underlying FillDataSource
            if(parameter is FillDataSource)
            {
                FillDataSource fill = (FillDataSource)parameter;

                // Update the colour 
                this.SetCurrentValue(ColourDataSourceProperty, fill.ToColour(false));

                // Passing ColourDataSource after SetCurrentValue sends the colour just produced by
                // ToColour, not the previous one.
                OnEndColourWheelEdit(this.ColourDataSource);
            }
        }



        /// <summary>
        /// Raises the PropertyChanged event for the given property.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Raises nothing when there are no subscribers; Refresh raises the event directly
            // instead of going through this method.
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// PropertyChanged event
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    }
}
