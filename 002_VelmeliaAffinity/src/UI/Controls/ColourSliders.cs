using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Velmelia.Interop.Persona.Colours;
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Affinity.UI.Controls
{
    // The namespace Velmelia.Affinity.UI.Colour hides the colour type here.
    using Colour = Velmelia.Interop.Persona.Colours.Colour;

    /// <summary>
    /// Base class of the sliders that edit a colour in one colour model's components. It holds the
    /// colour and profile being edited and an HSL copy of the colour that the sliders change; a new
    /// colour or profile clears the copy so it is made again from the colour. A drag of one of its
    /// sliders is a slider edit: its start, each step and its end (or cancel) go to the host's
    /// slider edit commands with the dragged thumb, whose DataContext is the edited colour; a
    /// click on a track or an arrow key is an edit begun and ended at once.
    /// </summary>
    public class ColourSliders : UserControl, INotifyPropertyChanged
    {
        #region Private member variables
        private ColourHSL _ColourHSL;
        #endregion

        #region Dependency properties
        public static readonly DependencyProperty ColourProperty =
            DependencyProperty.Register("Colour", typeof(Colour), typeof(ColourSliders), new PropertyMetadata(null, OnColourOrProfileChanged));

        public static readonly DependencyProperty ColourProfileProperty =
            DependencyProperty.Register("ColourProfile", typeof(ColourProfiles), typeof(ColourSliders), new PropertyMetadata(null, OnColourOrProfileChanged));

        public static readonly DependencyProperty BeginSliderEditCommandProperty =
            DependencyProperty.Register("BeginSliderEditCommand", typeof(ICommand), typeof(ColourSliders));

        public static readonly DependencyProperty ContinueSliderEditCommandProperty =
            DependencyProperty.Register("ContinueSliderEditCommand", typeof(ICommand), typeof(ColourSliders));

        public static readonly DependencyProperty EndSliderEditCommandProperty =
            DependencyProperty.Register("EndSliderEditCommand", typeof(ICommand), typeof(ColourSliders));

        public static readonly DependencyProperty CancelSliderEditCommandProperty =
            DependencyProperty.Register("CancelSliderEditCommand", typeof(ICommand), typeof(ColourSliders));

        private static void OnColourOrProfileChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ColourSliders)d).Refresh(true);
        }
        #endregion

        public ColourSliders()
        {
            // The slider has set its component before its thumb's drag events bubble up here.
            AddHandler(Thumb.DragStartedEvent, new DragStartedEventHandler((s, e) => BeginSliderEditCommand?.Execute(e.OriginalSource)));
            AddHandler(Thumb.DragDeltaEvent, new DragDeltaEventHandler((s, e) => ContinueSliderEditCommand?.Execute(e.OriginalSource)));
            AddHandler(Thumb.DragCompletedEvent, new DragCompletedEventHandler((s, e) => (e.Canceled ? CancelSliderEditCommand : EndSliderEditCommand)?.Execute(e.OriginalSource)));
            // A click on a slider's track or an arrow key steps it through the slider's commands,
            // which have set its component by now: an edit begun and ended at once.
            AddHandler(CommandManager.ExecutedEvent, new ExecutedRoutedEventHandler((s, e) =>
            {
                if (IsSliderStep(e))
                {
                    BeginSliderEditCommand?.Execute(e.OriginalSource);
                    EndSliderEditCommand?.Execute(e.OriginalSource);
                }
            }), true);
        }

        /// <summary>
        /// Whether a command that reached the control is one of a slider's steps (a track click or
        /// an arrow key), which change the slider's value outside a drag.
        /// </summary>
        internal static bool IsSliderStep(ExecutedRoutedEventArgs e)
        {
            return e.Command is RoutedCommand command && command.OwnerType == typeof(Slider);
        }

        #region Public accessors
        /// <summary>
        /// The colour being edited.
        /// </summary>
        public Colour Colour
        {
            get { return (Colour)GetValue(ColourProperty); }
            set { SetValue(ColourProperty, value); }
        }

        /// <summary>
        /// The profiles that the components are read through.
        /// </summary>
        public ColourProfiles ColourProfile
        {
            get { return (ColourProfiles)GetValue(ColourProfileProperty); }
            set { SetValue(ColourProfileProperty, value); }
        }

        /// <summary>
        /// The host's slider edit commands.
        /// </summary>
        public ICommand BeginSliderEditCommand { get { return (ICommand)GetValue(BeginSliderEditCommandProperty); } set { SetValue(BeginSliderEditCommandProperty, value); } }
        public ICommand ContinueSliderEditCommand { get { return (ICommand)GetValue(ContinueSliderEditCommandProperty); } set { SetValue(ContinueSliderEditCommandProperty, value); } }
        public ICommand EndSliderEditCommand { get { return (ICommand)GetValue(EndSliderEditCommandProperty); } set { SetValue(EndSliderEditCommandProperty, value); } }
        public ICommand CancelSliderEditCommand { get { return (ICommand)GetValue(CancelSliderEditCommandProperty); } set { SetValue(CancelSliderEditCommandProperty, value); } }

        /// <summary>
        /// An HSL copy of the colour, made on first use; null while there is no colour.
        /// </summary>
        public ColourHSL ColourHSL
        {
            get
            {
                if (_ColourHSL == null && Colour != null)
                {
                    if (Colour is ColourHSL)
                        _ColourHSL = Colour.Clone() as ColourHSL;
                    else
                        _ColourHSL = Colour.Convert(Velmelia.Interop.Persona.Data.ColourSpace.HSL, Colour, ColourProfile) as ColourHSL;
                }
                return _ColourHSL;
            }
        }
        #endregion

        #region Internal methods
        /// <summary>
        /// Tells the bindings that the components may have changed. With clearCache the HSL copy
        /// is dropped, so it is made again from the current colour.
        /// </summary>
        protected virtual void Refresh(bool clearCache)
        {
            if (clearCache)
                _ColourHSL = null;
            OnPropertyChanged("ColourHSL");
        }
        #endregion

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
