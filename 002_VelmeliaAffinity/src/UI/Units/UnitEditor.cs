/*
 * Keeps a UnitValue and its text in step. Each change of UnitValue, Precision or OutputUnitType
 * runs UpdateText, which goes through GetDisplayValue and Format to rebuild FormattedValue,
 * StringValue and, unless the user is typing, Text. Typing sets IsTextEditing, which holds the
 * text until CommitText parses it into a new UnitValue or CancelText drops it. Keys, wheel, Nudge
 * and the paired label all step through Step, which adds the amount in the shown unit and converts
 * the result back to the unit UnitValue already has. A slide runs between StartStep and EndStep,
 * which set and clear IsSliding.
 */
using Velmelia.Affinity.UI.Controls;
using Velmelia.Interop.Persona.Units;
using Velmelia.Windows.Data;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Velmelia.Affinity.UI.Units
{
    /// <summary>
    /// A text box that edits a <see cref="UnitValue"/>. The text shows the value at the precision
    /// of its unit; typed text is read back when Return is pressed or the focus leaves, in
    /// OutputUnitType when the text names no unit. Up and Down, the mouse wheel, a stepper and a
    /// paired label dragged sideways step the value by Increment (1 when unset).
    /// FinishEditingCommand runs after each change made here; EndEditingCommand when a run of
    /// steps ends.
    /// </summary>
    public class UnitEditor : TextBox, IStepperClient
    {
        public static readonly DependencyProperty EndEditingCommandProperty = DependencyProperty.Register("EndEditingCommand", typeof(ICommand), typeof(UnitEditor), new PropertyMetadata(null));
        public static readonly DependencyProperty FinishEditingCommandProperty = DependencyProperty.Register("FinishEditingCommand", typeof(ICommand), typeof(UnitEditor), new PropertyMetadata(null));
        public static readonly DependencyProperty ConstantsProperty = DependencyProperty.Register("Constants", typeof(UnitConstants), typeof(UnitEditor), new PropertyMetadata(null));
        /// <summary>
        /// Two-way by default, so values written here with SetCurrentValue flow back to a bound
        /// source; OnUnitValueChanged rebuilds the text on every change, including those made by
        /// this editor.
        /// </summary>
        public static readonly DependencyProperty UnitValueProperty = DependencyProperty.Register("UnitValue", typeof(UnitValue), typeof(UnitEditor), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnUnitValueChanged));
        /// <summary>
        /// UpdateText writes the same formatted text into this and into StringValue whenever the
        /// value or its format changes.
        /// </summary>
        public static readonly DependencyProperty FormattedValueProperty = DependencyProperty.Register("FormattedValue", typeof(string), typeof(UnitEditor), new FrameworkPropertyMetadata(null));
        public static readonly DependencyProperty StringValueProperty = DependencyProperty.Register("StringValue", typeof(string), typeof(UnitEditor), new FrameworkPropertyMetadata(null));
        /// <summary>
        /// When null, Format takes the precision from UnitCombo for the shown unit; either way the
        /// digits are clamped to 0..15, the range Math.Round accepts.
        /// </summary>
        public static readonly DependencyProperty PrecisionProperty = DependencyProperty.Register("Precision", typeof(int?), typeof(UnitEditor), new FrameworkPropertyMetadata(null, OnFormatChanged));
        public static readonly DependencyProperty IncrementProperty = DependencyProperty.Register("Increment", typeof(double?), typeof(UnitEditor), new FrameworkPropertyMetadata(null));
        public static readonly DependencyProperty UnitValueConverterProperty = DependencyProperty.Register("UnitValueConverter", typeof(UnitValueConverter), typeof(UnitEditor), new FrameworkPropertyMetadata(null));
        /// <summary>
        /// Sets the unit the value is shown and stepped in, and the unit assumed for typed text
        /// that names none; changing it rebuilds the text.
        /// </summary>
        public static readonly DependencyProperty OutputUnitTypeProperty = DependencyProperty.Register("OutputUnitType", typeof(UnitType?), typeof(UnitEditor), new FrameworkPropertyMetadata(null, OnFormatChanged));
        public static readonly DependencyProperty PairedElementNameProperty = DependencyProperty.Register("PairedElementName", typeof(string), typeof(UnitEditor), new FrameworkPropertyMetadata(null));
        public static readonly DependencyProperty IsSlidingProperty = DependencyProperty.Register("IsSliding", typeof(bool), typeof(UnitEditor), new FrameworkPropertyMetadata(false));

        /// <summary>
        /// Set once by AttachPairedElement and never cleared, so its mouse handlers stay attached
        /// for the editor's life.
        /// </summary>
        private FrameworkElement m_pairedElement;
        /// <summary>
        /// Position in the paired element's coordinates from which pixels are counted towards the
        /// next step; it moves by whole steps only, so leftover pixels carry over.
        /// </summary>
        private Point m_slideOrigin;

        public UnitEditor()
        {
            IsMouseWheelEnabled = true;
            // Text and paired element are set up on Loaded, because the name lookup needs the
            // visual parent.
            Loaded += UnitEditor_Loaded;
        }

        public ICommand EndEditingCommand
        {
            get { return (ICommand)GetValue(EndEditingCommandProperty); }
            set { SetValue(EndEditingCommandProperty, value); }
        }

        public ICommand FinishEditingCommand
        {
            get { return (ICommand)GetValue(FinishEditingCommandProperty); }
            set { SetValue(FinishEditingCommandProperty, value); }
        }

        public UnitConstants Constants
        {
            get { return (UnitConstants)GetValue(ConstantsProperty); }
            set { SetValue(ConstantsProperty, value); }
        }

        public UnitValue UnitValue
        {
            get { return (UnitValue)GetValue(UnitValueProperty); }
            set { SetValue(UnitValueProperty, value); }
        }

        public string FormattedValue
        {
            get { return (string)GetValue(FormattedValueProperty); }
            protected set { SetValue(FormattedValueProperty, value); }
        }

        public string StringValue
        {
            get { return (string)GetValue(StringValueProperty); }
            set { SetValue(StringValueProperty, value); }
        }

        public int? Precision
        {
            get { return (int?)GetValue(PrecisionProperty); }
            set { SetValue(PrecisionProperty, value); }
        }

        public double? Increment
        {
            get { return (double?)GetValue(IncrementProperty); }
            set { SetValue(IncrementProperty, value); }
        }

        public UnitValueConverter UnitValueConverter
        {
            get { return (UnitValueConverter)GetValue(UnitValueConverterProperty); }
            set { SetValue(UnitValueConverterProperty, value); }
        }

        public UnitType? OutputUnitType
        {
            get { return (UnitType?)GetValue(OutputUnitTypeProperty); }
            set { SetValue(OutputUnitTypeProperty, value); }
        }

        public string PairedElementName
        {
            get { return (string)GetValue(PairedElementNameProperty); }
            set { SetValue(PairedElementNameProperty, value); }
        }

        /// <summary>
        /// True from StartStep to EndStep, while the value is being slid.
        /// </summary>
        public bool IsSliding
        {
            get { return (bool)GetValue(IsSlidingProperty); }
            set { SetValue(IsSlidingProperty, value); }
        }

        /// <summary>
        /// When false, the wheel leaves the value alone.
        /// </summary>
        public bool IsMouseWheelEnabled { get; set; }

        /// <summary>
        /// True while the user types; the shown text is then not rebuilt from the value until the
        /// text is committed or abandoned.
        /// </summary>
        public bool IsTextEditing { get; set; }

        private static void OnUnitValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as UnitEditor)?.UpdateText();
        }

        private static void OnFormatChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as UnitEditor)?.UpdateText();
        }

        private void UnitEditor_Loaded(object sender, RoutedEventArgs e)
        {
            UpdateText();

            // The paired element is looked up in the visual parent's name scope.
            if (!string.IsNullOrEmpty(PairedElementName) && System.Windows.Media.VisualTreeHelper.GetParent(this) is FrameworkElement parent)
            {
                // A name that is not found attaches nothing; a later Loaded that does find it
                // attaches it then, while an element already attached stays.
                if (parent.FindName(PairedElementName) is FrameworkElement element)
                {
                    AttachPairedElement(element);
                }
            }
        }

        /// <summary>
        /// The value shown in OutputUnitType when one is set, else in its own unit.
        /// </summary>
        private UnitValue GetDisplayValue()
        {
            UnitValue value = UnitValue;
            // An undefined or missing value shows as empty text, and Step refuses it because it
            // gets null here.
            if (value == null || value.IsUndefined)
            {
                return null;
            }
            // With OutputUnitType set to a different unit, the value is converted for display
            // only; UnitValue itself keeps its unit.
            if (OutputUnitType.HasValue && OutputUnitType.Value != value.UnitType)
            {
                return UnitHelper.Convert(value, OutputUnitType.Value, UnitValueConverter);
            }
            return value;
        }

        private string Format(UnitValue value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            // Precision 2 turns 3.14159 into 3.14; a negative precision is clamped to 0, giving 3,
            // and 20 is clamped to 15.
            int precision = Precision ?? (int)UnitCombo.GetPrecision(value.UnitType);
            return new UnitValue(Math.Round(value.Value, Math.Max(0, Math.Min(15, precision))), value.UnitType).ToString();
        }

        private void UpdateText()
        {
            string text = Format(GetDisplayValue());
            FormattedValue = text;
            StringValue = text;
            // While typing, Text is left alone so a value change from elsewhere does not wipe the
            // user's input; FormattedValue and StringValue still follow.
            if (!IsTextEditing)
            {
                Text = text;
            }
        }

        /// <summary>
        /// Reads the typed text. Text that does not read as a value leaves the value as it was; the
        /// text then shows the value again.
        /// </summary>
        private void CommitText()
        {
            // Without typing there is nothing to read, and reparsing the shown, rounded text would
            // replace the exact value with the rounded one.
            if (!IsTextEditing)
            {
                return;
            }
            // Cleared before the value is set, so the UpdateText run by the value change and the
            // one below both rewrite Text.
            IsTextEditing = false;

            // Unit-less text is read in OutputUnitType, else in the current value's unit, else in
            // millimetres when there is no value.
            UnitType outputUnitType = OutputUnitType ?? (UnitValue != null ? UnitValue.UnitType : UnitType.Millimeter);
            UnitValue value = UnitHelper.Parse(Text, UnitValue, outputUnitType, Constants, UnitValueConverter);
            // When the text fails to parse or equals the current value, nothing is set and no
            // command runs; UpdateText then puts the shown value back.
            if (value != null && !value.Equals(UnitValue))
            {
                // SetCurrentValue leaves any binding on UnitValue in place, which SetValue would
                // replace.
                SetCurrentValue(UnitValueProperty, value);
                CommandHelper.ExecuteCommand(FinishEditingCommand, this, this);
            }
            UpdateText();
        }

        private void CancelText()
        {
            IsTextEditing = false;
            UpdateText();
        }

        /// <summary>
        /// Starts a typing session with the given text in place of what was shown.
        /// </summary>
        public bool HandlePreviewTextInput(string text)
        {
            // Empty input starts no typing session and tells the caller it was not taken.
            if (string.IsNullOrEmpty(text))
            {
                return false;
            }
            IsTextEditing = true;
            Focus();
            Text = text;
            // The caret goes to the end so further characters append to the text just placed.
            CaretIndex = Text.Length;
            return true;
        }

        /// <summary>
        /// Steps the value once by Increment (1 when unset).
        /// </summary>
        public void Nudge(bool up)
        {
            // Unlike the keys and the wheel, this path does not run FinishEditingCommand.
            Step(up, Increment ?? 1.0);
        }

        public bool StartStep()
        {
            // Without a value there is nothing to slide, so IsSliding stays false and EndStep will
            // refuse too.
            if (UnitValue == null)
            {
                return false;
            }
            // Pending typed text is committed first, so the slide starts from what the user typed.
            CommitText();
            IsSliding = true;
            return true;
        }

        /// <summary>
        /// Moves the value up or down by the given amount, in the unit it is shown in. Gives false
        /// when there is no value to step.
        /// </summary>
        public bool Step(bool up, double roundingModifier)
        {
            // The step is taken in the shown unit: with UnitValue in millimetres, OutputUnitType
            // in inches and Increment 0.5, Up adds 0.5 inch and the sum is converted back to
            // millimetres.
            UnitValue value = GetDisplayValue();
            if (value == null)
            {
                return false;
            }
            CommitText();

            UnitValue stepped = new UnitValue(value.Value + (up ? roundingModifier : -roundingModifier), value.UnitType);
            // Converting back keeps UnitValue in its own unit however it is shown.
            if (UnitValue != null && stepped.UnitType != UnitValue.UnitType)
            {
                stepped = UnitHelper.Convert(stepped, UnitValue.UnitType, UnitValueConverter);
            }
            // No command runs here; each caller decides whether FinishEditingCommand follows.
            SetCurrentValue(UnitValueProperty, stepped);
            return true;
        }

        public bool EndStep()
        {
            // Refusing when no slide is under way keeps EndEditingCommand to once per slide and
            // leaves an unrelated mouse-up unhandled.
            if (!IsSliding)
            {
                return false;
            }
            IsSliding = false;
            CommandHelper.ExecuteCommand(EndEditingCommand, this, this);
            return true;
        }

        /// <summary>
        /// Dragging the paired element (its label) sideways slides the value, one Increment for
        /// every few pixels. Only the first element is taken.
        /// </summary>
        public void AttachPairedElement(FrameworkElement element)
        {
            // A second element or null is ignored, so handlers are never attached twice.
            if (m_pairedElement != null || element == null)
            {
                return;
            }
            m_pairedElement = element;
            m_pairedElement.Cursor = Cursors.SizeWE;
            m_pairedElement.MouseLeftButtonDown += PairedElement_MouseLeftButtonDown;
            m_pairedElement.MouseMove += PairedElement_MouseMove;
            m_pairedElement.MouseLeftButtonUp += PairedElement_MouseLeftButtonUp;
        }

        /// <summary>
        /// Four pixels of horizontal drag make one Increment.
        /// </summary>
        private const double SlidePixelsPerStep = 4.0;

        private void PairedElement_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (StartStep())
            {
                m_slideOrigin = e.GetPosition(m_pairedElement);
                // Capturing keeps MouseMove coming while the pointer is dragged past the edges of
                // the label.
                m_pairedElement.CaptureMouse();
                e.Handled = true;
            }
        }

        private void PairedElement_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves without a started slide or without capture, such as plain hovering, change
            // nothing.
            if (!IsSliding || !m_pairedElement.IsMouseCaptured)
            {
                return;
            }
            Point position = e.GetPosition(m_pairedElement);
            // Origin X 10 and pointer X 23 give 13 / 4 = 3.25, truncated to 3 steps; a drag of -7
            // pixels truncates to -1.
            int steps = (int)((position.X - m_slideOrigin.X) / SlidePixelsPerStep);
            if (steps != 0)
            {
                double increment = Increment ?? 1.0;
                // All steps of one move go into a single Step: 3 steps with Increment 0.5 move the
                // value by 1.5, and FinishEditingCommand runs once.
                if (Step(steps > 0, Math.Abs(steps) * increment))
                {
                    CommandHelper.ExecuteCommand(FinishEditingCommand, this, this);
                }
                // The origin advances by the pixels used, from 10 to 22 in the example, so the
                // remaining pixel counts towards the next step.
                m_slideOrigin = new Point(m_slideOrigin.X + steps * SlidePixelsPerStep, m_slideOrigin.Y);
            }
        }

        private void PairedElement_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Capture may already be lost, so it is released only when still held; the slide ends
            // either way.
            if (m_pairedElement.IsMouseCaptured)
            {
                m_pairedElement.ReleaseMouseCapture();
            }
            if (EndStep())
            {
                e.Handled = true;
            }
        }

        protected override void OnTextInput(TextCompositionEventArgs e)
        {
            // Any typed character marks a typing session, which stops value changes from
            // overwriting the text.
            IsTextEditing = true;
            base.OnTextInput(e);
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Return:
                    // Return is always handled, even with nothing typed, so the base TextBox never
                    // receives it.
                    CommitText();
                    e.Handled = true;
                    return;
                case Key.Escape:
                    // Escape is kept only while typing; otherwise it passes to the base TextBox
                    // and beyond.
                    if (IsTextEditing)
                    {
                        CancelText();
                        e.Handled = true;
                        return;
                    }
                    break;
                case Key.Up:
                case Key.Down:
                    // Up and Down are taken only when there is a value to step; otherwise the
                    // TextBox handles them as usual.
                    if (Step(e.Key == Key.Up, Increment ?? 1.0))
                    {
                        CommandHelper.ExecuteCommand(FinishEditingCommand, this, this);
                        e.Handled = true;
                        return;
                    }
                    break;
            }
            base.OnPreviewKeyDown(e);
        }

        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            // The wheel steps only with keyboard focus inside, so scrolling over an unfocused
            // editor reaches its container; a positive Delta steps up.
            if (!e.Handled && IsMouseWheelEnabled && IsKeyboardFocusWithin && Step(e.Delta > 0, Increment ?? 1.0))
            {
                CommandHelper.ExecuteCommand(FinishEditingCommand, this, this);
                e.Handled = true;
                return;
            }
            base.OnMouseWheel(e);
        }

        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            // Leaving the editor commits typed text just as Return does.
            CommitText();
            base.OnLostKeyboardFocus(e);
        }
    }
}
