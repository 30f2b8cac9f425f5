/*
 * Exposes a Curve and a Curves collection as dependency properties and passes user actions on to
 * commands that the host supplies. Each *Internal command property wraps a private handler in a
 * DelegateCommand, and that handler hands the parameter and this control to
 * CommandHelper.ExecuteCommand with the matching public command, such as BeginEditCommand. Before
 * forwarding, the edit handlers refresh Curve. Begin, end and cancel call InvalidateProperty,
 * while continue raises a change notification whose old and new values are the same curve. Reset
 * and the preset actions are forwarded without touching Curve.
 */
using Velmelia.Interop.Persona.Data;
using Velmelia.Windows;
using Velmelia.Windows.Data;
using DelegateCommand = Velmelia.Interop.Persona.Commands.DelegateCommand;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Velmelia.Affinity.UI.Controls
{
    public partial class CurvePicker : UserControl
    {
        /// <summary>
        /// The default Curve is built once, when the property is registered, and every picker
        /// without its own Curve value reports that same instance.
        /// </summary>
        public static DependencyProperty CurveProperty = DependencyProperty.Register("Curve", typeof(Curve), typeof(CurvePicker),
                                                                                     new FrameworkPropertyMetadata(new Curve()));

        /// <summary>
        /// Accepts any enumerable. It is null until something is assigned or bound.
        /// </summary>
        public static DependencyProperty CurvesProperty = DependencyProperty.Register("Curves", typeof(IEnumerable),
                                                                                      typeof(CurvePicker),
                                                                                      new FrameworkPropertyMetadata(null));

        /// <summary>
        /// The four edit commands are null until a host sets them, and each is only read when its
        /// handler forwards to it.
        /// </summary>
        private static DependencyProperty BeginEditCommandProperty = DependencyProperty.Register("BeginEditCommand",
                                                                                                 typeof(ICommand), typeof(CurvePicker),
                                                                                                 new FrameworkPropertyMetadata(null));
        private static DependencyProperty ContinueEditCommandProperty = DependencyProperty.Register("ContinueEditCommand",
                                                                                                    typeof(ICommand), typeof(CurvePicker),
                                                                                                    new FrameworkPropertyMetadata(null));
        private static DependencyProperty EndEditCommandProperty = DependencyProperty.Register("EndEditCommand", typeof(ICommand),
                                                                                               typeof(CurvePicker),
                                                                                               new FrameworkPropertyMetadata(null));
        private static DependencyProperty CancelEditCommandProperty = DependencyProperty.Register("CancelEditCommand", typeof(ICommand),
                                                                                                  typeof(CurvePicker),
                                                                                                  new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Reset and the three preset commands follow the same pattern: null by default and
        /// forwarded unchanged by Reset, Add, Remove and SelectPreset.
        /// </summary>
        private static DependencyProperty ResetCurveCommandProperty = DependencyProperty.Register("ResetCurveCommand", typeof(ICommand),
            typeof(CurvePicker),
            new FrameworkPropertyMetadata(null));

        private static DependencyProperty AddPresetCurveCommandProperty = DependencyProperty.Register("AddPresetCurveCommand", typeof(ICommand),
            typeof(CurvePicker),
            new FrameworkPropertyMetadata(null));

        private static DependencyProperty RemovePresetCurveCommandProperty = DependencyProperty.Register("RemovePresetCurveCommand", typeof(ICommand),
            typeof(CurvePicker),
            new FrameworkPropertyMetadata(null));

        private static DependencyProperty SelectPresetCurveCommandProperty = DependencyProperty.Register("SelectPresetCurveCommand", typeof(ICommand),
            typeof(CurvePicker),
            new FrameworkPropertyMetadata(null));

        /// <summary>
        /// These CLR wrappers only call GetValue and SetValue, so any change logic belongs in the
        /// property metadata rather than here.
        /// </summary>
        public ICommand BeginEditCommand
        {
            get { return (ICommand) GetValue(BeginEditCommandProperty); }
            set { SetValue(BeginEditCommandProperty, value); }
        }

        public ICommand ContinueEditCommand
        {
            get { return (ICommand) GetValue(ContinueEditCommandProperty); }
            set { SetValue(ContinueEditCommandProperty, value); }
        }

        public ICommand EndEditCommand
        {
            get { return (ICommand) GetValue(EndEditCommandProperty); }
            set { SetValue(EndEditCommandProperty, value); }
        }

        public ICommand CancelEditCommand
        {
            get { return (ICommand) GetValue(CancelEditCommandProperty); }
            set { SetValue(CancelEditCommandProperty, value); }
        }

        public ICommand AddPresetCurveCommand
        {
            get { return (ICommand) GetValue(AddPresetCurveCommandProperty); }
            set { SetValue(AddPresetCurveCommandProperty, value); }
        }

        public ICommand RemovePresetCurveCommand
        {
            get { return (ICommand) GetValue(RemovePresetCurveCommandProperty); }
            set { SetValue(RemovePresetCurveCommandProperty, value); }
        }

        public ICommand SelectPresetCurveCommand
        {
            get { return (ICommand) GetValue(SelectPresetCurveCommandProperty); }
            set { SetValue(SelectPresetCurveCommandProperty, value); }
        }

        public ICommand ResetCurveCommand
        {
            get { return (ICommand) GetValue(ResetCurveCommandProperty); }
            set { SetValue(ResetCurveCommandProperty, value); }
        }

        /// <summary>
        /// Each read builds a new DelegateCommand. These commands hold no state beyond the handler,
        /// so whichever instance a caller keeps behaves the same.
        /// </summary>
        public ICommand BeginInternalEditCommand
        {
            get
            {
                return new DelegateCommand(BeginEdit);
            }
        }

        public ICommand ContinueInternalEditCommand
        {
            get
            {
                return new DelegateCommand(ContinueEdit);
            }
        }

        public ICommand EndInternalEditCommand
        {
            get
            {
                return new DelegateCommand(EndEdit);
            }
        }

        public ICommand CancelInternalEditCommand
        {
            get
            {
                return new DelegateCommand(CancelEdit);
            }
        }

        /// <summary>
        /// Each preset command invokes a handler that does nothing before forwarding.
        /// </summary>
        public ICommand AddPresetInternalCommand
        {
            get { return new DelegateCommand(Add); }
        }

        public ICommand RemovePresetInternalCommand
        {
            get { return new DelegateCommand(Remove); }
        }

        public ICommand SelectPresetInternalCommand
        {
            get { return new DelegateCommand(SelectPreset); }
        }

        public ICommand ResetInternalCommand
        {
            get
            {
                return new DelegateCommand(Reset);
            }
        }

        /// <summary>
        /// Reads and writes the shared CurveProperty. Without a local value, this returns the
        /// registration default.
        /// </summary>
        public Curve Curve
        {
            get { return (Curve)GetValue(CurveProperty); }
            set { SetValue(CurveProperty, value); }
        }

        public IEnumerable Curves
        {
            get { return (IEnumerable)GetValue(CurvesProperty); }
            set { SetValue(CurvesProperty, value); }
        }

        /// <summary>
        /// Backed by LinkEndNodesProperty, registered at the end of the class with a default of
        /// false. This class only stores the value and does not act on it.
        /// </summary>
        public bool LinkEndNodes
        {
            get { return (bool) GetValue(LinkEndNodesProperty); }
            set { SetValue(LinkEndNodesProperty, value); }
        }

        public CurvePicker()
        {
            // Loads the XAML part of the control.
            InitializeComponent();
        }

        void BeginEdit(object parameter)
        {
            // Makes WPF re-evaluate Curve's effective value before the host's begin command runs,
            // so the command sees the current value.
            InvalidateProperty(CurveProperty);

            CommandHelper.ExecuteCommand(BeginEditCommand, this, parameter);
        }

        void ContinueEdit(object parameter)
        {
            // Calls the element's property-change handling with the same Curve as both old and new
            // value. A plain SetValue with an unchanged reference would raise no change, so
            // continuing an edit could otherwise go unnoticed.
            OnPropertyChanged(new DependencyPropertyChangedEventArgs(CurveProperty, Curve, Curve));

            CommandHelper.ExecuteCommand(ContinueEditCommand, this, parameter);
        }

        void EndEdit(object parameter)
        {
            // Re-evaluates Curve before the end command runs, as begin does.
            InvalidateProperty(CurveProperty);

            CommandHelper.ExecuteCommand(EndEditCommand, this, parameter);
        }

        void CancelEdit(object parameter)
        {
            // Re-evaluates Curve before cancelling, so the host's cancel command starts from the
            // current effective value.
            InvalidateProperty(CurveProperty);

            CommandHelper.ExecuteCommand(CancelEditCommand, this, parameter);
        }

        void Reset(object parameter)
        {
            // Curve is not refreshed here, and any change to it comes from the host's reset
            // command.
            CommandHelper.ExecuteCommand(ResetCurveCommand, this, parameter);
        }

        void Add(object parameter)
        {
            CommandHelper.ExecuteCommand(AddPresetCurveCommand, this, parameter);
        }

        void Remove(object parameter)
        {
            CommandHelper.ExecuteCommand(RemovePresetCurveCommand, this, parameter);
        }

        void SelectPreset(object parameter)
        {
            CommandHelper.ExecuteCommand(SelectPresetCurveCommand, this, parameter);
        }

        /// <summary>
        /// Static initializers run before any instance exists, so this late registration is in
        /// place before the LinkEndNodes accessor first reads it.
        /// </summary>
        private static DependencyProperty LinkEndNodesProperty = DependencyProperty.Register("LinkEndNodes", typeof(bool), typeof(CurvePicker),
                                                                                            new FrameworkPropertyMetadata(false));
    }
}
