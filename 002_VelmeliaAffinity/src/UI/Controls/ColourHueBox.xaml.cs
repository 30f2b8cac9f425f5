using System;
using System.ComponentModel;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Velmelia.Interop.Persona.Colours;
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Affinity.UI.Controls
{
    // The namespace Velmelia.Affinity.UI.Colour hides the colour type here.
    using Colour = Velmelia.Interop.Persona.Colours.Colour;

    /// <summary>
    /// Interaction logic for ColourHueBox.xaml
    /// </summary>
    public partial class ColourHueBox : UserControl, INotifyPropertyChanged
    {
        #region Dependency properties

        /// <summary>
        /// Dependency property for <see cref="Colour"/>.
        /// </summary>
        public static DependencyProperty ColourProperty = DependencyProperty.Register("Colour", typeof(Colour), typeof(ColourHueBox), new PropertyMetadata(null, OnColourChanged));
        /// <summary>
        /// Dependency property for <see cref="ColourProfile"/>.
        /// </summary>
        public static DependencyProperty ColourProfileProperty = DependencyProperty.Register("ColourProfile", typeof(ColourProfiles), typeof(ColourHueBox), new PropertyMetadata(null, OnColourChanged));
        /// <summary>
        /// Dependency property for <see cref="ColourSpace"/>.
        /// </summary>
        public static DependencyProperty ColourSpaceProperty = DependencyProperty.Register("ColourSpace", typeof(ColourSpace), typeof(ColourHueBox), new PropertyMetadata(ColourSpace.HSL, OnColourChanged));
        /// <summary>
        /// Dependency property for <see cref="BeginSliderEditCommand"/>.
        /// </summary>
        public static DependencyProperty BeginSliderEditCommandProperty = DependencyProperty.Register("BeginSliderEditCommand", typeof(ICommand), typeof(ColourHueBox));
        /// <summary>
        /// Dependency property for <see cref="ContinueSliderEditCommand"/>.
        /// </summary>
        public static DependencyProperty ContinueSliderEditCommandProperty = DependencyProperty.Register("ContinueSliderEditCommand", typeof(ICommand), typeof(ColourHueBox));
        /// <summary>
        /// Dependency property for <see cref="EndSliderEditCommand"/>.
        /// </summary>
        public static DependencyProperty EndSliderEditCommandProperty = DependencyProperty.Register("EndSliderEditCommand", typeof(ICommand), typeof(ColourHueBox));
        /// <summary>
        /// Dependency property for <see cref="CancelSliderEditCommand"/>.
        /// </summary>
        public static DependencyProperty CancelSliderEditCommandProperty = DependencyProperty.Register("CancelSliderEditCommand", typeof(ICommand), typeof(ColourHueBox));
        /// <summary>
        /// Dependency property for <see cref="BeginColourRectangleEditCommand"/>.
        /// </summary>
        public static DependencyProperty BeginColourRectangleEditCommandProperty = DependencyProperty.Register("BeginColourRectangleEditCommand", typeof(ICommand), typeof(ColourHueBox));
        /// <summary>
        /// Dependency property for <see cref="ContinueColourRectangleEditCommand"/>.
        /// </summary>
        public static DependencyProperty ContinueColourRectangleEditCommandProperty = DependencyProperty.Register("ContinueColourRectangleEditCommand", typeof(ICommand), typeof(ColourHueBox));
        /// <summary>
        /// Dependency property for <see cref="EndColourRectangleEditCommand"/>.
        /// </summary>
        public static DependencyProperty EndColourRectangleEditCommandProperty = DependencyProperty.Register("EndColourRectangleEditCommand", typeof(ICommand), typeof(ColourHueBox));
        /// <summary>
        /// Dependency property for <see cref="CancelColourRectangleEditCommand"/>.
        /// </summary>
        public static DependencyProperty CancelColourRectangleEditCommandProperty = DependencyProperty.Register("CancelColourRectangleEditCommand", typeof(ICommand), typeof(ColourHueBox));
        /// <summary>
        /// Dependency property for <see cref="Mode"/>.
        /// </summary>
        public static DependencyProperty ModeProperty = DependencyProperty.Register("Mode", typeof(Box), typeof(ColourHueBox), new FrameworkPropertyMetadata(Box.Hue));

        /// <summary>
        /// No default is given, so this is false until set, and no change callback is attached.
        /// </summary>
        public static DependencyProperty ShowTrackGeometryProperty = DependencyProperty.Register("ShowTrackGeometry", typeof(bool), typeof(ColourHueBox));
        #endregion

        /// <summary>
        /// Event handler for property change notification.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Handle change of the value by an external agency.
        /// </summary>
        /// <param name="d">Dependency object.</param>
        /// <param name="e">Event arguments.</param>
        private static void OnColourChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Shared by Colour, ColourProfile and ColourSpace.
            ColourHueBox that = (ColourHueBox)d;
            Colour newValue = e.NewValue as Colour;
            // A new non-null Colour, or a profile or space change, drops the cached HSL copy.
            // Clearing Colour keeps the cache and only re-raises notifications.
            if (newValue != null || e.Property != ColourProperty)
                that._colourHSL = null;

            that.Refresh();
        }

        /// <summary>
        /// Defaults to Box.Hue. A change does not call Refresh.
        /// </summary>
        public Box Mode
        {
            get { return (Box)GetValue(ModeProperty); }
            set { SetValue(ModeProperty, value); }
        }

        private ColourHSL _colourHSL;
        /// <summary>
        /// Lazily built working copy of Colour in HLS space. A ColourHSL source is cloned so edits
        /// never touch the bound object, and any other space is converted through ColourProfile.
        /// Building it needs Colour to be set.
        /// </summary>
        public ColourHSL ColourHSL
        {
            get
            {
                if (_colourHSL == null && Colour != null)
                {
                    if (Colour is ColourHSL)
                        _colourHSL = Colour.Clone() as ColourHSL;
                    else
                        _colourHSL = Colour.Convert(Velmelia.Interop.Persona.Data.ColourSpace.HSL, Colour, ColourProfile) as ColourHSL;
                    // Every rebuilt copy gets Tint 1, whatever the source held.
                    _colourHSL.Tint = 1;
                }
                return _colourHSL;
            }
        }

        /// <summary>
        /// Accessor to the <see cref="ColourHSL"/> representation of the slider value.
        /// </summary>
        public double Hue
        {
            get { return ColourHSL?.GetH(ColourProfile) ?? 0; }
            // Edits go to a fresh clone that then replaces the cache, so a ColourHSL already
            // handed to an edit command keeps its earlier values. Nothing here writes back to
            // Colour; the host sees edits only through the forwarded commands.
            set { ColourHSL colourHSL= this.ColourHSL?.Clone() as ColourHSL; colourHSL?.SetH(value); _colourHSL = colourHSL; Refresh(); }
        }

        /// <summary>
        /// Accessor to the <see cref="ColourHSL"/> representation of the slider saturation.
        /// </summary>
        public double Saturation
        {
            get { return ColourHSL?.GetS(ColourProfile) ?? 0; }
            // Same clone-and-swap as Hue.
            set { ColourHSL colourHSL = this.ColourHSL?.Clone() as ColourHSL; colourHSL?.SetS(value); _colourHSL = colourHSL; Refresh(); }
        }

        /// <summary>
        /// Accessor to the <see cref="ColourHSL"/> representation of the slider luminance.
        /// </summary>
        public double Luminance
        {
            get { return ColourHSL?.GetL(ColourProfile) ?? 0; }
            // Same clone-and-swap as Hue.
            set { ColourHSL colourHSL = this.ColourHSL?.Clone() as ColourHSL; colourHSL?.SetL(value); _colourHSL = colourHSL; Refresh(); }
        }

        public ICommand BeginSliderEditCommand
        {
            get { return (ICommand)GetValue(BeginSliderEditCommandProperty); }
            set { SetValue(BeginSliderEditCommandProperty, value); }
        }

        public ICommand ContinueSliderEditCommand
        {
            get { return (ICommand)GetValue(ContinueSliderEditCommandProperty); }
            set { SetValue(ContinueSliderEditCommandProperty, value); }
        }

        public ICommand EndSliderEditCommand
        {
            get { return (ICommand)GetValue(EndSliderEditCommandProperty); }
            set { SetValue(EndSliderEditCommandProperty, value); }
        }

        public ICommand CancelSliderEditCommand
        {
            get { return (ICommand)GetValue(CancelSliderEditCommandProperty); }
            set { SetValue(CancelSliderEditCommandProperty, value); }
        }

        public ICommand BeginColourRectangleEditCommand
        {
            get { return (ICommand)GetValue(BeginColourRectangleEditCommandProperty); }
            set { SetValue(BeginColourRectangleEditCommandProperty, value); }
        }

        public ICommand ContinueColourRectangleEditCommand
        {
            get { return (ICommand)GetValue(ContinueColourRectangleEditCommandProperty); }
            set { SetValue(ContinueColourRectangleEditCommandProperty, value); }
        }

        public ICommand EndColourRectangleEditCommand
        {
            get { return (ICommand)GetValue(EndColourRectangleEditCommandProperty); }
            set { SetValue(EndColourRectangleEditCommandProperty, value); }
        }

        public ICommand CancelColourRectangleEditCommand
        {
            get { return (ICommand)GetValue(CancelColourRectangleEditCommandProperty); }
            set { SetValue(CancelColourRectangleEditCommandProperty, value); }
        }

        /// <summary>
        /// Used to bind to the widget's BeginSliderEditCommand and intercepts the EditSubject which the
        /// downstream colour editor doesn't understand and substitutes with the widget's EditSubject.
        /// </summary>
        public ICommand InternalBeginSliderEditCommand
        {
            get
            {
                // A new command object is built on every read. The bound parameter is ignored and
                // the current cached ColourHSL is forwarded instead. Without a bound
                // BeginSliderEditCommand the call does nothing.
                return new DelegateCommand(x =>
                {
                    if (BeginSliderEditCommand != null)
                        BeginSliderEditCommand.Execute(ColourHSL);
                }
                );
            }
        }

        /// <summary>
        /// Used to bind to the widget's ContinueSliderEditCommand and intercepts the EditSubject which the
        /// downstream colour editor doesn't understand and substitutes with the widget's EditSubject.
        /// </summary>
        public ICommand InternalContinueSliderEditCommand
        {
            get
            {
                // Forwards the cached copy, which a setter may just have replaced. The parameter
                // is ignored.
                return new DelegateCommand(x =>
                {
                    if (ContinueSliderEditCommand != null)
                        ContinueSliderEditCommand.Execute(ColourHSL);
                }
                );
            }
        }

        /// <summary>
        /// Used to bind to the widget's EndSliderEditCommand and intercepts the EditSubject which the
        /// downstream colour editor doesn't understand and substitutes with the widget's EditSubject.
        /// </summary>
        public ICommand InternalEndSliderEditCommand
        {
            get
            {
                return new DelegateCommand(x =>
                {
                    if (EndSliderEditCommand != null)
                        EndSliderEditCommand.Execute(ColourHSL);
                }
                );
            }
        }

        /// <summary>
        /// Used to bind to the widget's CancelSliderEditCommand and intercepts the EditSubject which the
        /// downstream colour editor doesn't understand and substitutes with the widget's EditSubject.
        /// </summary>
        public ICommand InternalCancelSliderEditCommand
        {
            get
            {
                return new DelegateCommand(x =>
                {
                    if (CancelSliderEditCommand != null)
                        CancelSliderEditCommand.Execute(ColourHSL);
                }
                );
            }
        }

        /// <summary>
        /// Used to bind to the widget's BeginColourRectangleEditCommand and intercepts the colour parameter which the
        /// downstream colour editor doesn't understand and substitutes with the widget's EditSubject.
        /// </summary>
        public ICommand InternalBeginColourRectangleEditCommand
        {
            get
            {
                return new DelegateCommand(parameter =>
                {
                    // The parameter must be a non-null ColourHSL. It is cloned into the cache so
                    // later slider edits do not alter the sender's object.
                    ColourHSL value = parameter as ColourHSL;
                    this._colourHSL = value.Clone() as ColourHSL;
                    // Refresh runs before forwarding so the Hue, Saturation and Luminance bindings
                    // already show the new colour when the host handles the command.
                    Refresh();
                    // The host receives the cached clone, not the original parameter.
                    if (BeginColourRectangleEditCommand != null)
                        BeginColourRectangleEditCommand.Execute(ColourHSL);
                }
                );
            }
        }

        /// <summary>
        /// Used to bind to the widget's ContinueColourRectangleEditCommand and intercepts the colour parameter which the
        /// downstream colour editor doesn't understand and substitutes with the widget's EditSubject.
        /// </summary>
        public ICommand InternalContinueColourRectangleEditCommand
        {
            get
            {
                return new DelegateCommand(parameter =>
                {
                    ColourHSL value = parameter as ColourHSL;
                    // Same clone, refresh and forward order as the begin command.
                    this._colourHSL = value.Clone() as ColourHSL;
                    Refresh();
                    if (ContinueColourRectangleEditCommand != null)
                        ContinueColourRectangleEditCommand.Execute(ColourHSL);
                }
                );
            }
        }

        /// <summary>
        /// Used to bind to the widget's EndColourRectangleEditCommand and intercepts the colour parameter which the
        /// downstream colour editor doesn't understand and substitutes with the widget's EditSubject.
        /// </summary>
        public ICommand InternalEndColourRectangleEditCommand
        {
            get
            {
                return new DelegateCommand(parameter =>
                {
                    ColourHSL value = parameter as ColourHSL;
                    // Same clone, refresh and forward order as the begin command.
                    this._colourHSL = value.Clone() as ColourHSL;
                    Refresh();
                    if (EndColourRectangleEditCommand != null)
                        EndColourRectangleEditCommand.Execute(ColourHSL);
                }
                );
            }
        }

        /// <summary>
        /// Used to bind to the widget's CancelColourRectangleEditCommand and intercepts the colour parameter which the
        /// downstream colour editor doesn't understand and substitutes with the widget's EditSubject.
        /// </summary>
        public ICommand InternalCancelColourRectangleEditCommand
        {
            get
            {
                return new DelegateCommand(parameter =>
                {
                    ColourHSL value = parameter as ColourHSL;
                    // Cancel also adopts the parameter as the cached colour before forwarding.
                    this._colourHSL = value.Clone() as ColourHSL;
                    Refresh();
                    if (CancelColourRectangleEditCommand != null)
                        CancelColourRectangleEditCommand.Execute(ColourHSL);
                }
                );
            }
        }

        public bool ShowTrackGeometry
        {
            get { return (bool)GetValue(ShowTrackGeometryProperty); }
            set { SetValue(ShowTrackGeometryProperty, value); }
        }

        public Colour Colour
        {
            get { return (Colour)GetValue(ColourProperty); }
            set { SetValue(ColourProperty, value); }
        }

        public ColourProfiles ColourProfile
        {
            get { return (ColourProfiles)GetValue(ColourProfileProperty); }
            set { SetValue(ColourProfileProperty, value); }
        }

        public ColourSpace ColourSpace
        {
            get { return (ColourSpace)GetValue(ColourSpaceProperty); }
            set { SetValue(ColourSpaceProperty, value); }
        }

        public ColourHueBox()
        {
            InitializeComponent();
            // The slider has handled its own command by the time it reaches here.
            AddHandler(CommandManager.ExecutedEvent, new ExecutedRoutedEventHandler(HueSlider_Executed), true);
        }

        /// <summary>
        /// Dragging the hue slider is a slider edit: its start, each step (after the slider has set
        /// Hue) and its end (or its cancel) hand the edited colour to the host.
        /// </summary>
        private void HueSlider_DragStarted(object sender, DragStartedEventArgs e)
        {
            InternalBeginSliderEditCommand.Execute(null);
        }

        private void HueSlider_DragDelta(object sender, DragDeltaEventArgs e)
        {
            InternalContinueSliderEditCommand.Execute(null);
        }

        private void HueSlider_DragCompleted(object sender, DragCompletedEventArgs e)
        {
            (e.Canceled ? InternalCancelSliderEditCommand : InternalEndSliderEditCommand).Execute(null);
        }

        /// <summary>
        /// A click on the hue slider's track or an arrow key (after the slider has set Hue) is a
        /// slider edit begun and ended at once.
        /// </summary>
        private void HueSlider_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (ColourSliders.IsSliderStep(e))
            {
                InternalBeginSliderEditCommand.Execute(null);
                InternalEndSliderEditCommand.Execute(null);
            }
        }

        private void Refresh()
        {
            // Notifications are skipped when nobody listens. ColourHSL is included because the
            // setters and rectangle commands replace the cached object.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs("Hue"));
                PropertyChanged(this, new PropertyChangedEventArgs("Saturation"));
                PropertyChanged(this, new PropertyChangedEventArgs("Luminance"));
                PropertyChanged(this, new PropertyChangedEventArgs("ColourHSL"));
            }
        }
    }
}
