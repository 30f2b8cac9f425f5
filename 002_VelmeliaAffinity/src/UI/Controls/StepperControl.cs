using Velmelia.Windows.Data;
using Velmelia.Windows.UI;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// A basic spin block control
    /// </summary>
    [TemplatePart(Name = PART_IncreaseButton, Type = typeof(RepeatButton))]
    [TemplatePart(Name = PART_DecreaseButton, Type = typeof(RepeatButton))]
    public class StepperControl : Control
    {
        private const string PART_IncreaseButton = "PART_IncreaseButton";
        private const string PART_DecreaseButton = "PART_DecreaseButton";

        #region Private Members

        private RepeatButton part_IncreaseButton;
        private RepeatButton part_DecreaseButton;

        /// <summary>
        /// Null when TargetElement is unset or cannot be resolved; every handler checks it before
        /// use.
        /// </summary>
        private IStepperClient stepperClient;

        /// <summary>
        /// Tracks whether StartStep succeeded for the current press, pairing each begin with one
        /// end.
        /// </summary>
        private bool isStarted = false;

        #endregion

        #region Public Interface

        /// <summary>
        /// Dependency Property for target element for receiving "steps" - either a IStepperClient instance or a string which is the name of the target element.
        /// </summary>
        public static readonly DependencyProperty TargetElementProperty = DependencyProperty.Register("TargetElement", typeof(Object),
                                                                                                      typeof(StepperControl), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// CLR accessor for TargetElementProperty
        /// </summary>
        public object TargetElement
        {
            get { return (GetValue(TargetElementProperty)); }
            set { SetValue(TargetElementProperty, value); }
        }

        /// <summary>
        /// Dependency property for user is stepping
        /// </summary>
        public static readonly DependencyProperty IsSteppingProperty = DependencyProperty.Register("IsStepping", typeof(bool),
                                                                                                   typeof(StepperControl), new FrameworkPropertyMetadata(false));

        /// <summary>
        /// CLR accessor for IsSteppingProperty
        /// </summary>
        public Boolean IsStepping
        {
            get { return ((Boolean)GetValue(IsSteppingProperty)); }
            set { SetValue(IsSteppingProperty, value); }
        }

        /// <summary>
        /// Dependency Property for Precision
        /// </summary>
        public static readonly DependencyProperty PrecisionProperty = DependencyProperty.Register("Precision", typeof(double),
                                                                                               typeof(StepperControl), new FrameworkPropertyMetadata((double)1.0));

        /// <summary>
        /// CLR accessor for PrecisionProperty
        /// </summary>
        public double Precision
        {
            get { return ((Double)GetValue(PrecisionProperty)); }
            set { SetValue(PrecisionProperty, value); }
        }

        /// <summary>
        /// Dependency property for Begin Stepping Command
        /// </summary>
        public static readonly DependencyProperty BeginSteppingCommandProperty = DependencyProperty.Register("BeginSteppingCommand", typeof(ICommand),
                                                                                                              typeof(StepperControl), new PropertyMetadata(null));

        /// <summary>
        /// CLR accessor for BeginSteppingCommandProperty
        /// </summary>
        public ICommand BeginSteppingCommand
        {
            get { return ((ICommand)GetValue(BeginSteppingCommandProperty)); }
            set { SetValue(BeginSteppingCommandProperty, value); }
        }

        /// <summary>
        /// Dependency property for Continue Stepping Command
        /// </summary>
        public static readonly DependencyProperty ContinueSteppingCommandProperty = DependencyProperty.Register("ContinueSteppingCommand", typeof(ICommand),
                                                                                                                typeof(StepperControl), new PropertyMetadata(null));

        /// <summary>
        /// CLR accessor for ContinueSteppingCommandProperty
        /// </summary>
        public ICommand ContinueSteppingCommand
        {
            get { return ((ICommand)GetValue(ContinueSteppingCommandProperty)); }
            set { SetValue(ContinueSteppingCommandProperty, value); }
        }

        /// <summary>
        /// Dependency property for End Stepping Command
        /// </summary>
        public static readonly DependencyProperty EndSteppingCommandProperty = DependencyProperty.Register("EndSteppingCommand", typeof(ICommand),
                                                                                                           typeof(StepperControl), new PropertyMetadata(null));

        /// <summary>
        /// CLR accessor for EndSteppingCommandProperty
        /// </summary>
        public ICommand EndSteppingCommand
        {
            get { return ((ICommand)GetValue(EndSteppingCommandProperty)); }
            set { SetValue(EndSteppingCommandProperty, value); }
        }

        /// <summary>
        /// Dependency property for CommandParameter for Command.
        /// </summary>
        public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.Register("CommandParameter", typeof(Object),
                                                                                                         typeof(StepperControl), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// CLR accessor for CommandParameterProperty
        /// </summary>
        public object CommandParameter
        {
            get { return (GetValue(CommandParameterProperty)); }
            set { SetValue(CommandParameterProperty, value); }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public StepperControl()
            : base()
        {

        }

        /// <summary>
        /// Hooks up the increase and decrease buttons from the template and resolves the stepper client from TargetElement.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Handlers are detached from the buttons of any earlier template before the new parts
            // are looked up, so a re-applied template leaves no old button still driving this
            // control.
            if (part_IncreaseButton != null)
            {
                part_IncreaseButton.Click -= part_IncreaseButton_Click;
                part_IncreaseButton.MouseLeftButtonUp -= Part_IncreaseButton_MouseLeftButtonUp;
                part_IncreaseButton.LostMouseCapture -= Part_IncreaseButton_LostMouseCapture;
            }
            part_IncreaseButton = GetTemplateChild(PART_IncreaseButton) as RepeatButton;
            // A template without the increase part is tolerated: that direction simply never
            // steps.
            if (part_IncreaseButton != null)
            {
                part_IncreaseButton.Click += part_IncreaseButton_Click;
                part_IncreaseButton.MouseLeftButtonUp += Part_IncreaseButton_MouseLeftButtonUp;
                part_IncreaseButton.LostMouseCapture += Part_IncreaseButton_LostMouseCapture;
            }

            if (part_DecreaseButton != null)
            {
                part_DecreaseButton.Click -= part_DecreaseButton_Click;
                part_DecreaseButton.MouseLeftButtonUp -= Part_DecreaseButton_MouseLeftButtonUp;
                part_DecreaseButton.LostMouseCapture -= Part_DecreaseButton_LostMouseCapture;
            }
            part_DecreaseButton = GetTemplateChild(PART_DecreaseButton) as RepeatButton;
            // As with the increase part, a missing decrease part only disables that direction.
            if (part_DecreaseButton != null)
            {
                part_DecreaseButton.Click += part_DecreaseButton_Click;
                part_DecreaseButton.MouseLeftButtonUp += Part_DecreaseButton_MouseLeftButtonUp;
                part_DecreaseButton.LostMouseCapture += Part_DecreaseButton_LostMouseCapture;
            }

            // The client is resolved once per template application, so changing TargetElement
            // afterwards has no effect until the template is applied again.
            if (TargetElement != null)
            {
                // Any object implementing IStepperClient is accepted directly.
                if (TargetElement is IStepperClient)
                {
                    stepperClient = TargetElement as IStepperClient;
                }
                else if (TargetElement is String)
                {
                    // A string is treated as an element name and looked up in the parent's name
                    // scope; if there is no FrameworkElement parent or the name does not resolve
                    // to an IStepperClient, the client stays null and the buttons do nothing.
                    var parent = this.GetVisualOrLogicalParent();
                    if (parent != null && parent is FrameworkElement)
                    {
                        stepperClient = (parent as FrameworkElement).FindName(TargetElement as string) as IStepperClient;
                    }
                }
            }
        }

        #endregion

        #region Event Members

        /// <summary>
        /// Called when the mouse loses capture from the decrease button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Part_DecreaseButton_LostMouseCapture(object sender, MouseEventArgs e)
        {
            // Capture can be lost without a button-up (for example when focus moves away), so this
            // closes a started session as well; EndStep's result is ignored here and the end
            // command always fires.
            if (isStarted)
            {
                if (stepperClient != null)
                {
                    stepperClient.EndStep();
                    CommandHelper.ExecuteCommand(EndSteppingCommand, this, CommandParameter == null ? DataContext : CommandParameter);
                }

                // Cleared even with no client so a later click can start a fresh session.
                isStarted = false;
            }
        }

        /// <summary>
        /// Called when the mouse loses capture from the increase button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Part_IncreaseButton_LostMouseCapture(object sender, MouseEventArgs e)
        {
            if (isStarted)
            {
                if (stepperClient != null)
                {
                    stepperClient.EndStep();
                    CommandHelper.ExecuteCommand(EndSteppingCommand, this, CommandParameter == null ? DataContext : CommandParameter);
                }

                isStarted = false;
            }
        }

        /// <summary>
        /// Called when the mouse button goes up over the decrease button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Part_DecreaseButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Runs only after a successful StartStep, so every begin command is matched by at most
            // one end command.
            if (isStarted)
            {
                if (stepperClient != null)
                {
                    // The end command fires and the event is marked handled only when the client
                    // accepts the end; isStarted is reset either way.
                    if (stepperClient.EndStep())
                    {
                        CommandHelper.ExecuteCommand(EndSteppingCommand, this, CommandParameter == null ? DataContext : CommandParameter);
                        e.Handled = true;
                    }
                }

                // If this handler already reset the flag, the LostMouseCapture that follows the
                // release finds it false and does not end the session a second time.
                isStarted = false;
            }
        }

        /// <summary>
        /// Called when the mouse button goes up over the increase button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Part_IncreaseButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (isStarted)
            {
                if (stepperClient != null)
                {
                    if (stepperClient.EndStep())
                    {
                        CommandHelper.ExecuteCommand(EndSteppingCommand, this, CommandParameter == null ? DataContext : CommandParameter);
                        e.Handled = true;
                    }
                }

                isStarted = false;
            }
        }

        /// <summary>
        /// Invoked when the increase button is clicked.
        /// </summary>
        /// <param name="sender">Part_IncreaseButton</param>
        /// <param name="e">An <see cref="RoutedEventArgs"/> that contains the event data.</param>
        private void part_IncreaseButton_Click(object sender, RoutedEventArgs e)
        {
            // IsStepping is true only for the duration of one click, not for the whole press;
            // bindings see it rise and fall around each repeat.
            IsStepping = true;

            if (stepperClient != null)
            {
                // The first repeat of a press opens the session; later repeats from the same
                // RepeatButton only step. If StartStep fails, isStarted stays false and the next
                // repeat tries again.
                if (!isStarted)
                {
                    if (stepperClient.StartStep())
                    {
                        // The command parameter falls back to DataContext when CommandParameter is
                        // null, and the same rule is used for the begin, continue and end
                        // commands.
                        CommandHelper.ExecuteCommand(BeginSteppingCommand, this, CommandParameter == null ? DataContext : CommandParameter);
                        isStarted = true;
                    }
                }

                // Steps are attempted even when StartStep failed; the continue command fires only
                // for steps the client accepts. Precision is the step size passed on, defaulting
                // to 1.0.
                if (stepperClient.Step(true, Precision))
                {
                    CommandHelper.ExecuteCommand(ContinueSteppingCommand, this, CommandParameter == null ? DataContext : CommandParameter);
                    e.Handled = true;
                }
            }

            IsStepping = false;
        }

        /// <summary>
        /// Invoked when the decrease button is clicked.
        /// </summary>
        /// <param name="sender">Part_DecreaseButton</param>
        /// <param name="e">An <see cref="RoutedEventArgs"/> that contains the event data.</param>
        private void part_DecreaseButton_Click(object sender, RoutedEventArgs e)
        {
            IsStepping = true;

            if (stepperClient != null)
            {
                if (!isStarted)
                {
                    if (stepperClient.StartStep())
                    {
                        CommandHelper.ExecuteCommand(BeginSteppingCommand, this, CommandParameter == null ? DataContext : CommandParameter);
                        isStarted = true;
                    }
                }

                // false selects the downward direction; otherwise this mirrors the increase
                // handler.
                if (stepperClient.Step(false, Precision))
                {
                    CommandHelper.ExecuteCommand(ContinueSteppingCommand, this, CommandParameter == null ? DataContext : CommandParameter);
                    e.Handled = true;
                }
            }

            IsStepping = false;
        }

        #endregion

    }
}
