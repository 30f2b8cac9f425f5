/*
 * A WPF ComboBox that edits a measurement, a UnitValue, either by typing and stepping in a
 * templated UnitEditor or by picking from its item list. UnitValue is coerced into OutputUnitType
 * when that is set, and each accepted change regenerates the text properties FormattedValue and
 * StringValue, while TextOverride keeps item text that does not match the stored value. Keyboard,
 * wheel and paste input goes to the editor part, except while the drop-down is open, when Up,
 * Down, Space and Enter move a separate HighlightedItem and commit it as the selection. A
 * selection is turned into text, mostly parsed into a new UnitValue and reported through
 * FinishEditingCommand, unless IsInternalLock shows the control set the selection itself. Mouse
 * tracking keeps hover highlighting working while the control holds mouse capture over the list.
 */
using Velmelia.Affinity.UI.Controls;
using Velmelia.Interop.Persona.Units;
using Velmelia.Windows.Data;
using DelegateCommand = Velmelia.Interop.Persona.Commands.DelegateCommand;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Velmelia.Affinity.UI.Units
{
    /// <summary>
    /// Both template parts are optional: OnApplyTemplate looks them up by these names and skips
    /// wiring for any part that is absent.
    /// </summary>
    [TemplatePart(Name = PART_EditableTextBox, Type = typeof(UnitCombo))]
    [TemplatePart(Name = PART_ScrollViewer,    Type = typeof(UnitCombo))]
    public class UnitCombo : ComboBox, IStepperClient
    {
        public string PairedElementName
        {
            get { return (string)GetValue(PairedElementNameProperty); }
            set { SetValue(PairedElementNameProperty, value); }
        }

        public bool IsSliding
        {
            get { return (bool)GetValue(IsSlidingProperty); }
            set { SetValue(IsSlidingProperty, value); }
        }

        public UnitConstants Constants
        {
            get { return (UnitConstants)GetValue(ConstantsProperty); }
            set { SetValue(ConstantsProperty, value); }
        }

        public UnitValueConverter UnitValueConverter
        {
            get { return (UnitValueConverter)GetValue(UnitValueConverterProperty); }
            set { SetValue(UnitValueConverterProperty, value); }
        }

        /// <summary>
        /// Assigned in the static constructor rather than inline, together with the change callback
        /// that moves the highlight between item containers.
        /// </summary>
        public static DependencyProperty HighlightedItemProperty;

        /// <summary>
        /// Run by Raise_HighlightedItemChanged with the item as sender and its DataContext as
        /// parameter while highlighted, or null once the highlight is cleared.
        /// </summary>
        public static DependencyProperty HighlightedItemCommandProperty;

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

        public virtual string StringValue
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

        /// <summary>
        /// Passed to the editing commands, which fall back to the control itself, or to DataContext
        /// on the mouse wheel path, when this is null.
        /// </summary>
        public static readonly DependencyProperty CommandParameterProperty =
            DependencyProperty.Register("CommandParameter", typeof(object), typeof(UnitCombo), new FrameworkPropertyMetadata(null));

        public object CommandParameter { get { return GetValue(CommandParameterProperty); } set { SetValue(CommandParameterProperty, value); } }

        public UnitType? OutputUnitType
        {
            get { return (UnitType?)GetValue(OutputUnitTypeProperty); }
            set { SetValue(OutputUnitTypeProperty, value); }
        }

        /// <summary>
        /// Shared with UnitEditor through AddOwner, so the same property identity is used on both
        /// controls.
        /// </summary>
        public static readonly DependencyProperty EndEditingCommandProperty = UnitEditor.EndEditingCommandProperty.AddOwner(typeof(UnitCombo), new PropertyMetadata(null));
        public static readonly DependencyProperty FinishEditingCommandProperty = UnitEditor.FinishEditingCommandProperty.AddOwner(typeof(UnitCombo), new PropertyMetadata(null));

        /// <summary>
        /// Set in the constructor to a DelegateCommand that forwards to EndEditingCommand, so
        /// text-editing completion is reported through the shared editing command.
        /// </summary>
        public static readonly DependencyProperty EndTextEditingCommandProperty = DependencyProperty.Register("EndTextEditingCommand", typeof(ICommand), typeof(UnitCombo), new PropertyMetadata(null));
        /// <summary>
        /// Set in the constructor to a DelegateCommand that forwards to FinishEditingCommand.
        /// </summary>
        public static readonly DependencyProperty FinishTextEditingCommandProperty = DependencyProperty.Register("FinishTextEditingCommand", typeof(ICommand), typeof(UnitCombo), new PropertyMetadata(null));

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


        public ICommand EndTextEditingCommand
        {
            get { return (ICommand)GetValue(EndTextEditingCommandProperty); }
            set { SetValue(EndTextEditingCommandProperty, value); }
        }

        public ICommand FinishTextEditingCommand
        {
            get { return (ICommand)GetValue(FinishTextEditingCommandProperty); }
            set { SetValue(FinishTextEditingCommandProperty, value); }
        }

        public ICommand HighlightedItemCommand
        {
            get { return (ICommand)GetValue(HighlightedItemCommandProperty); }
            set { SetValue(HighlightedItemCommandProperty, value); }
        }

        public static readonly DependencyProperty ConstantsProperty = UnitEditor.ConstantsProperty.AddOwner(typeof(UnitCombo));

        /// <summary>
        /// Defaults to zero pixels, binds two-way by default, and runs CoerceUnitValue before
        /// OnUnitValueChanged on every write.
        /// </summary>
        public static readonly DependencyProperty UnitValueProperty = UnitEditor.UnitValueProperty.AddOwner(typeof(UnitCombo), new FrameworkPropertyMetadata(new UnitValue(0, UnitType.Pixel), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnUnitValueChanged, CoerceUnitValue));

        /// <summary>
        /// The coercion replaces any value written here with the formatted UnitValue whenever a
        /// UnitValue exists, so this property is in effect derived from UnitValue.
        /// </summary>
        public static readonly DependencyProperty FormattedValueProperty = UnitEditor.FormattedValueProperty.AddOwner(typeof(UnitCombo), new FrameworkPropertyMetadata(null, null, CoerceFormattedValue));

        public static readonly DependencyProperty StringValueProperty = UnitEditor.StringValueProperty.AddOwner(typeof(UnitCombo));
        public static readonly DependencyProperty PrecisionProperty = UnitEditor.PrecisionProperty.AddOwner(typeof(UnitCombo));
        public static readonly DependencyProperty IncrementProperty = UnitEditor.IncrementProperty.AddOwner(typeof(UnitCombo));
        /// <summary>
        /// A converter instance is created as the default, so GetUnitValueInOutputUnitType can
        /// convert even when none is set in XAML.
        /// </summary>
        public static readonly DependencyProperty UnitValueConverterProperty = UnitEditor.UnitValueConverterProperty.AddOwner(typeof(UnitCombo), new FrameworkPropertyMetadata(new UnitValueConverter(), FrameworkPropertyMetadataOptions.None, OnUnitValueConverterChanged));
        /// <summary>
        /// Null means no forced unit: values keep the unit they arrive with.
        /// </summary>
        public static readonly DependencyProperty OutputUnitTypeProperty = UnitEditor.OutputUnitTypeProperty.AddOwner(typeof(UnitCombo), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.None, OnOutputUnitTypeChanged));
        public static readonly DependencyProperty PairedElementNameProperty = UnitEditor.PairedElementNameProperty.AddOwner(typeof(UnitCombo));
        public static readonly DependencyProperty IsSlidingProperty = UnitEditor.IsSlidingProperty.AddOwner(typeof(UnitCombo));

        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register("Minimum", typeof(UnitValue), typeof(UnitCombo), new FrameworkPropertyMetadata(null));
        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register("Maximum", typeof(UnitValue), typeof(UnitCombo), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// The type converter lets XAML give the bound as text, read by UnitValueTypeConverter.
        /// </summary>
        [TypeConverter(typeof(UnitValueTypeConverter))]
        public UnitValue Minimum
        {
            get { return (UnitValue)GetValue(MinimumProperty); }
            set { SetValue(MinimumProperty, value); }
        }

        [TypeConverter(typeof(UnitValueTypeConverter))]
        public UnitValue Maximum
        {
            get { return (UnitValue)GetValue(MaximumProperty); }
            set { SetValue(MaximumProperty, value); }
        }

        /// <summary>
        /// Set true when the first item is picked on a control with HasNoChange, and set false by
        /// the other non-empty selection paths.
        /// </summary>
        public static readonly DependencyProperty IsNoChangeProperty =
             DependencyProperty.Register("IsNoChange", typeof(bool), typeof(UnitCombo), new FrameworkPropertyMetadata((bool)false));

        public bool IsNoChange
        {
            get { return (bool)GetValue(IsNoChangeProperty); }
            set { SetValue(IsNoChangeProperty, value); }
        }

        /// <summary>
        /// Text shown in place of the stored value when the picked item did not yield one; null
        /// means the formatted UnitValue is shown.
        /// </summary>
        public static readonly DependencyProperty TextOverrideProperty =
              DependencyProperty.Register("TextOverride", typeof(string), typeof(UnitCombo), new FrameworkPropertyMetadata(null));

        public string TextOverride
        {
            get { return (string)GetValue(TextOverrideProperty); }
            set { SetValue(TextOverrideProperty, value); }
        }

        /// <summary>
        /// Marks item 0 of the list as the no-change entry handled in UnitCombo_SelectionChanged.
        /// </summary>
        public static readonly DependencyProperty HasNoChangeProperty =
              DependencyProperty.Register("HasNoChange", typeof(bool), typeof(UnitCombo), new FrameworkPropertyMetadata((bool)false));

        public bool HasNoChange
        {
            get { return (bool)GetValue(HasNoChangeProperty); }
            set { SetValue(HasNoChangeProperty, value); }
        }

        /// <summary>
        /// Name of a UnitValue property read by reflection from the selected item, used in place of
        /// parsing the item text.
        /// </summary>
        public static readonly DependencyProperty ValueNameProperty =
              DependencyProperty.Register("ValueName", typeof(string), typeof(UnitCombo), new FrameworkPropertyMetadata(null));

        public string ValueName
        {
            get { return (string)GetValue(ValueNameProperty); }
            set { SetValue(ValueNameProperty, value); }
        }

        /// <summary>
        /// The incoming value is ignored whenever a UnitValue exists; it is kept only if the target
        /// is not a UnitCombo or UnitValue is null.
        /// </summary>
        private static object CoerceFormattedValue(DependencyObject target, object value)
        {
            UnitCombo unitCombo = target as UnitCombo;
            if (unitCombo != null && unitCombo.UnitValue != null)
            {
                return unitCombo.UnitValueAsString(unitCombo.UnitValue);
            }

            return value;
        }

        /// <summary>
        /// Only converts when a value is already stored. With no OutputUnitType the target is the
        /// incoming value's own unit type. The test compares the incoming value's unit type with that
        /// target.
        /// </summary>
        private static object CoerceUnitValue(DependencyObject target, object value)
        {
            UnitCombo unitCombo = target as UnitCombo;
            if (unitCombo != null && value is UnitValue && unitCombo.UnitValue != null)
            {
                // Example: with OutputUnitType Inch, a value arriving in millimetres is returned
                // converted by UnitHelper.Convert with the current UnitValueConverter; a value
                // already in inches is returned as it came.
                UnitType outputUnitType = unitCombo.OutputUnitType.HasValue ? unitCombo.OutputUnitType.Value : (value as UnitValue).UnitType;
                if ((value as UnitValue).UnitType != outputUnitType)
                {
                    UnitValue outputUnitValue = UnitHelper.Convert(value as UnitValue, outputUnitType, unitCombo.UnitValueConverter);
                    return outputUnitValue;
                }
            }

            return value;
        }

        /// <summary>
        /// Before the control is loaded the callback only prepares StringValue and TextOverride;
        /// after loading, a null new value changes nothing.
        /// </summary>
        private static void OnUnitValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UnitCombo unitCombo = d as UnitCombo;
            if (unitCombo == null)
                return;

            // Bindings can deliver the value before Text is final, so text that disagrees with the
            // formatted value is kept as TextOverride rather than lost.
            if (!unitCombo.IsLoaded)
            {
                // StringValue is filled only if still null, so a value supplied earlier by a
                // binding is not overwritten.
                if (unitCombo.StringValue == null)
                {
                    unitCombo.UpdateStringValueFromUnitValue();
                }

                if (unitCombo.UnitValue != null)
                {
                    // If UnitValue contains an invalid value then retain any overridden text
                    if (unitCombo.UnitValueAsString(unitCombo.UnitValue) != unitCombo.StringValue && !string.IsNullOrEmpty(unitCombo.Text))
                    {
                        unitCombo.TextOverride = unitCombo.Text;
                    }
                    else
                    {
                        unitCombo.TextOverride = null;
                    }
                }
            }
            else
            {
                // A fresh value makes any earlier override text stale, so it is dropped before
                // both string forms are rebuilt.
                if (e.NewValue != null)
                {
                    unitCombo.TextOverride = null;
                    unitCombo.UpdateStringValueFromUnitValue();
                    unitCombo.CoerceValue(FormattedValueProperty);
                }
            }
        }

        /// <summary>
        /// ConvertToType is applied to the result of Clone, not to valueIn itself. Conversion
        /// happens only when OutputUnitType is set, differs from the value's unit and a converter
        /// exists; otherwise the clone keeps its unit.
        /// </summary>
        private UnitValue GetUnitValueInOutputUnitType(UnitValue valueIn)
        {
            UnitValue returnValue = valueIn.Clone();
            if (OutputUnitType.HasValue)
            {
                if (OutputUnitType.Value != valueIn.UnitType && UnitValueConverter != null)
                {
                    returnValue.ConvertToType(OutputUnitType.Value, UnitValueConverter);
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Order matters: UnitValue is recoerced into the new unit first, because the
        /// FormattedValue coercion and StringValue both read it. Clearing OutputUnitType does
        /// nothing, so the stored value stays in its last unit.
        /// </summary>
        private static void OnOutputUnitTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UnitCombo unitCombo = d as UnitCombo;
            if (unitCombo != null)
            {
                if (e.NewValue != null)
                {
                    // A changed coerced value also runs OnUnitValueChanged, which after loading
                    // rebuilds the string forms itself.
                    unitCombo.CoerceValue(UnitValueProperty);
                    unitCombo.CoerceValue(FormattedValueProperty);
                    unitCombo.UpdateStringValueFromUnitValue();
                }
            }
        }

        /// <summary>
        /// Only the text forms are rebuilt here; the stored UnitValue is not recoerced with the new
        /// converter.
        /// </summary>
        private static void OnUnitValueConverterChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UnitCombo unitCombo = d as UnitCombo;
            if (unitCombo != null)
            {
                if (e.NewValue != null)
                {
                    unitCombo.CoerceValue(FormattedValueProperty);
                    unitCombo.UpdateStringValueFromUnitValue();
                }
            }
        }

        /// <summary>
        /// StringValue uses the value converted to OutputUnitType, whereas FormattedValue formats
        /// UnitValue as stored. A null UnitValue leaves StringValue unchanged.
        /// </summary>
        private void UpdateStringValueFromUnitValue()
        {
            if (UnitValue != null)
            {
                StringValue = UnitValueAsString(GetUnitValueInOutputUnitType(UnitValue));
            }
        }

        /// <summary>
        /// Registered as a command property with no default and not used elsewhere in this class.
        /// </summary>
        public static readonly DependencyProperty IsNoChangeCommandProperty =
            DependencyProperty.Register("IsNoChangeCommand", typeof(ICommand), typeof(UnitCombo));

        public ICommand IsNoChangeCommand
        {
            get { return (ICommand)GetValue(IsNoChangeCommandProperty); }
            set { SetValue(IsNoChangeCommandProperty, value); }
        }

        // Static constructor to register the highlight properties and the mouse move class handler.
        static UnitCombo()
        {
            HighlightedItemProperty = DependencyProperty.Register(
                 "HighlightedItem", typeof(object), typeof(UnitCombo), new PropertyMetadata(OnHighlightedItemPropertyChanged));

            HighlightedItemCommandProperty = DependencyProperty.Register(
                "HighlightedItemCommand", typeof(ICommand), typeof(UnitCombo));
            // The class handler runs for every UnitCombo instance, before instance handlers, and
            // feeds the items-host tracking in OnMouseMove.
            EventManager.RegisterClassHandler(typeof(UnitCombo), Mouse.MouseMoveEvent, new MouseEventHandler(OnMouseMove));
        }

        public UnitCombo()
        {
            // Selection changes drive parsing of the picked item into UnitValue.
            this.SelectionChanged += UnitCombo_SelectionChanged;
            EndTextEditingCommand = new DelegateCommand(TextEditor_OnEndEditing);
            FinishTextEditingCommand = new DelegateCommand(TextEditor_OnFinishEditing);
            DropDownOpened += UnitCombo_DropDownOpened;
            // Paste is routed through OnPaste so clipboard text reaches the editor the same way
            // typed text does.
            CommandBindings.Add(new CommandBinding(ApplicationCommands.Paste, OnPaste));
        }

        // Helper function to generate a string for an item
        // If DisplayMemberPath is set then it will be used to generate test for the item
        // Else item is a ContentControl then use the contained value
        public virtual string ItemString(object item)
        {
            // Any other item, including a bare string when DisplayMemberPath is empty, yields
            // null.
            if (item != null)
            {
                if (!string.IsNullOrEmpty(DisplayMemberPath))
                {
                    // Reflection reads the property named by DisplayMemberPath and casts it to
                    // string, so that property must be a string.
                    string value = (string)item.GetType().GetProperty(DisplayMemberPath).GetValue(item, null);
                    return value;
                }
                else if (item is ContentControl)
                {
                    if ((item as ContentControl).Content != null)
                    {
                        return (item as ContentControl).Content.ToString();
                    }
                }
            }
            return null;
        }

        // Returns false if the given item is not a valid element to select
        // Checks for separators (item name is "-")
        // Checks the enabled state of the items container
        private bool CanSelect(object item)
        {
            string itemString = ItemString(item);

            // An item whose text is "-" is treated as a separator and is never highlighted by the
            // arrow keys.
            if (itemString == "-")
            {
                return false;
            }

            // A container that has not been generated yet gives null, and the item then counts as
            // selectable.
            UIElement containingObject = ItemContainerGenerator.ContainerFromItem(item) as UIElement;
            if (containingObject != null)
            {
                if (!containingObject.IsEnabled)
                {
                    return false;
                }
            }

            return true;
        }

        private void UnitCombo_DropDownOpened(object sender, EventArgs e)
        {
            // Ensure we still have the focus to prevent problems with backspace going back in browser
            Focus();

            // Drop down should trap all mouse pointer events
            Mouse.Capture(this, CaptureMode.SubTree);

            // Highlight the currently selected item
            string currentValue = TextOverride ?? (UnitValue != null ? UnitValue.ToString() : string.Empty);

            // Find index that matches our string
            int matchingIndex = -1;
            // The loop does not break, so when several items match, the last one wins; for
            // example, if items 1 and 3 both match, item 3 is selected. The text compared is
            // TextOverride or UnitValue.ToString(), not the precision-formatted text.
            for (int i = 0; i < Items.Count; i++)
            {
                string itemString = ItemString(Items[i]);
                if (currentValue == itemString)
                {
                    matchingIndex = i;
                }
            }

            // The lock stops UnitCombo_SelectionChanged from running FinishEditingCommand for this
            // programmatic selection, which only mirrors the current value.
            IsInternalLock = true;
            if (matchingIndex != -1)
            {
                // Found a match, set as selected index, this will generate call to handler
                this.SetCurrentValue(Selector.SelectedItemProperty, Items[matchingIndex]);
            }
            else
            {
                this.SetCurrentValue(Selector.SelectedItemProperty, null);
            }
            IsInternalLock = false;
        }

        /// <summary>
        /// Both handlers ignore their own parameter and pass CommandParameter, or the control when
        /// that is null.
        /// </summary>
        private void TextEditor_OnEndEditing(object parameter)
        {
            CommandHelper.ExecuteCommand(EndEditingCommand, this, CommandParameter ?? this);
        }

        private void TextEditor_OnFinishEditing(object parameter)
        {
            CommandHelper.ExecuteCommand(FinishEditingCommand, this, CommandParameter ?? this);
        }

        private const string PART_EditableTextBox = "PART_EditableTextBox";
        private const string PART_ScrollViewer = "PART_ScrollViewer";

        /// <summary>
        /// Null when the template has no UnitEditor named PART_EditableTextBox.
        /// </summary>
        private UnitEditor EditableTextBox;
        private ScrollViewer ScrollViewer;

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The as-casts leave a field null when the named part is missing or of another type.
            EditableTextBox = GetTemplateChild(PART_EditableTextBox) as UnitEditor;
            ScrollViewer = GetTemplateChild(PART_ScrollViewer) as ScrollViewer;
            if (ScrollViewer != null)
            {
                ScrollViewer.MouseLeave += ScrollViewer_MouseLeave;
            }
            if (EditableTextBox != null)
            {
                EditableTextBox.GotKeyboardFocus += EditableTextBox_GotKeyboardFocus;
                EditableTextBox.PreviewMouseWheel += EditableTextBox_PreviewMouseWheel;
            }

            // The paired element is searched through the visual parent's name scope, and only
            // labels, text blocks and images are accepted.
            if (PairedElementName != null && PairedElementName != "")
            {
                // Attempt to find related element by name.
                var parent = System.Windows.Media.VisualTreeHelper.GetParent(this) as FrameworkElement;
                if (parent != null)
                {
                    var element = parent.FindName(PairedElementName) as FrameworkElement;
                    if (element != null)
                    {
                        if (element is System.Windows.Controls.Label ||
                            element is System.Windows.Controls.TextBlock ||
                            element is System.Windows.Controls.Image ||
                            element is Resources.Schemes.SchemeImage)
                        {
                            AttachPairedElement(element);
                        }
                    }
                }
            }
        }

        private void ScrollViewer_MouseLeave(object sender, MouseEventArgs e)
        {
            // Workaround for windows forms windows stealing the mouse events - just ignore
            // them as the mouse is still (logically) over the drop down list
            if (Mouse.GetPosition(null) == GetLastMousePosition())
            {
                return;
            }

            // When the pointer truly leaves the list, the base leave handling runs and the
            // highlight is cleared.
            base.OnMouseLeave(e);

            HighlightedItem = null;
        }

        /// <summary>
        /// Wheel stepping is used only when the editor allows it.
        /// </summary>
        private void EditableTextBox_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (EditableTextBox.IsMouseWheelEnabled)
            {
                // Delta above zero steps up. The step size is Increment, or 1.0 when unset; the
                // event is handled and reported only if the editor reports a step.
                if(EditableTextBox.Step(e.Delta > 0, Increment ?? 1.0))
                {
                    e.Handled = true;
                    // Here the fallback parameter is DataContext, unlike the arrow-key paths,
                    // which pass the control.
                    CommandHelper.ExecuteCommand(FinishEditingCommand, this, CommandParameter ?? DataContext);
                }
            }
        }

        /// <summary>
        /// Focusing the text part closes the list, so typing and list navigation are not both
        /// active.
        /// </summary>
        private void EditableTextBox_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (IsDropDownOpen)
                IsDropDownOpen = false;
        }

        private void OnPaste(object sender, ExecutedRoutedEventArgs e)
        {
            // Prevent issue where paste sends two text input events back to back.
            if (EditableTextBox.IsTextEditing == false)
            {
                // Only Unicode text is taken; other clipboard content is ignored.
                if (Clipboard.ContainsText(TextDataFormat.UnicodeText))
                {
                    string value = Clipboard.GetText(TextDataFormat.UnicodeText);
                    // Unlike OnPreviewTextInput, this path does not set IsTextEditing itself.
                    EditableTextBox.HandlePreviewTextInput(value);
                }
            }
        }

        /// <summary>
        /// Only the first character of an edit is handled here; once IsTextEditing is true, this
        /// override neither handles the event nor calls the base handler.
        /// </summary>
        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            if (EditableTextBox.IsTextEditing == false)
            {
                // Text editor command only gets set in here.
                EditableTextBox.IsTextEditing = true;

                // The editor decides whether it consumed the text; otherwise normal ComboBox text
                // handling runs.
                if (!EditableTextBox.HandlePreviewTextInput(e.Text))
                {
                    base.OnPreviewTextInput(e);
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Space, Up, Down and Return are taken over by this control, except Space while text
        /// editing; every other key goes to the base handler.
        /// </summary>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            if (EditableTextBox.IsTextEditing == false && e.Key == Key.Space)
            {
                // With the lock held, the SelectionChanged handler updates the value but does not
                // run FinishEditingCommand for a Space commit.
                IsInternalLock = true;
                if (IsDropDownOpen && HighlightedItem != null)
                {
                    SelectedItem = HighlightedItem;
                    HighlightedItem = null;
                    IsDropDownOpen = false;
                }
                else
                {
                    IsDropDownOpen = true;
                }
                IsInternalLock = false;
                e.Handled = true;
            }
            else if (e.Key == Key.Up)
            {
                // Only do stepper function when drop down is not open.
                if (IsDropDownOpen == false)
                {
                    // With the list closed, the arrow keys nudge the value through the editor and
                    // report it at once through FinishEditingCommand.
                    EditableTextBox.Nudge(true);
                    e.Handled = true;
                    CommandHelper.ExecuteCommand(FinishEditingCommand, this, CommandParameter ?? this);
                    Focus();
                }
                else
                {
                    // Starts from the highlighted item, else the selected item, else one past the
                    // end. Example: 5 items with nothing highlighted gives 5, then 4; if item 4 is
                    // a separator, 3 is highlighted.
                    int selectedIndex = HighlightedItem != null || SelectedItem != null ? Items.IndexOf(HighlightedItem != null ? HighlightedItem : SelectedItem) : 
                                                                                          Items.Count;
                    // simple decrement
                    selectedIndex = Math.Max(selectedIndex - 1, 0);

                    // Try to find next item
                    if (!CanSelect(Items[selectedIndex]))
                    {
                        // Only one unselectable item is skipped; at index 0 this gives -1 and
                        // nothing is highlighted.
                        selectedIndex--;
                    }

                    if (selectedIndex >= 0)
                        HighlightAndDisplay(Items[selectedIndex]);

                    e.Handled = true;
                }
            }
            else if (e.Key == Key.Down)
            {
                // Only do stepper function when drop down is not open.
                if (IsDropDownOpen == false)
                {
                    EditableTextBox.Nudge(false);
                    e.Handled = true;
                    CommandHelper.ExecuteCommand(FinishEditingCommand, this, CommandParameter ?? this);
                    Focus();
                }
                else
                {
                    // simple increment
                    int selectedIndex = HighlightedItem != null || SelectedItem != null ? Items.IndexOf(HighlightedItem ?? SelectedItem) : 
                                                                                          -1;
                    // With nothing highlighted or selected the start is -1, so the first item is
                    // tried; the index is capped at the last item.
                    selectedIndex = Math.Min(selectedIndex + 1, Items.Count - 1);

                    // Try to find next item
                    if (!CanSelect(Items[selectedIndex]))
                    {
                        // Skipping a separator at the end gives Count, which the check below
                        // rejects.
                        selectedIndex++;
                    }

                    if (selectedIndex < Items.Count)
                        HighlightAndDisplay(Items[selectedIndex]);

                    e.Handled = true;
                }
            }
            else if (e.Key == Key.Return)
            {
                // Intercept 'enter' key.
                if (IsDropDownOpen)
                {
                    // Enter commits the highlight only when the editor is not typing, and without
                    // IsInternalLock, so the selection handler also runs FinishEditingCommand.
                    if (HighlightedItem != null && EditableTextBox.IsTextEditing == false)
                    {
                        SelectedItem = HighlightedItem;
                        HighlightedItem = null;
                        IsDropDownOpen = false;

                        // Handled
                        e.Handled = true;
                    }
                }
            }
            else
            {
                // Return with the list closed is neither handled nor passed to the base handler.
                base.OnPreviewKeyDown(e);
            }
        }

        public void AttachPairedElement(FrameworkElement element)
        {
            // Only the first call has any effect, even if EditableTextBox was null at that time.
            if (!pairAttached)
            {
                pairAttached = true;

                if (EditableTextBox != null)
                {
                    EditableTextBox.AttachPairedElement(element);
                }
            }
        }

        private bool pairAttached = false;

        /// <summary>
        /// Converts the chosen item to text, then either marks no change, reads a UnitValue by
        /// ValueName, or parses the text, in that order of priority.
        /// </summary>
        private void UnitCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Ignore updates until loaded.
            if (IsLoaded == false)
                return;

            // An empty result means none of the recognised item forms matched, and the branches
            // below then leave the value alone.
            string newValue = "";

            object selectedItem = SelectedItem;
            if (selectedItem == null)
            {
                return;
            }

            // Items wrapped in a ContentControl are judged by their content.
            if (selectedItem is ContentControl)
            {
                selectedItem = (selectedItem as ContentControl).Content;
            }

            if (selectedItem is string)
            {
                newValue = selectedItem as string;
            }
            else if (selectedItem is int)
            {
                // Convert.ToString uses the current culture, so a double such as 2.5 may become
                // "2,5" under a culture with a decimal comma.
                newValue = Convert.ToString(selectedItem);
            }
            else if (selectedItem is double)
            {
                newValue = Convert.ToString(selectedItem);
            }
            else if (!string.IsNullOrEmpty(DisplayMemberPath))
            {
                newValue = (string)selectedItem.GetType().GetProperty(DisplayMemberPath).GetValue(selectedItem, null);
            }

            // The no-change entry leaves UnitValue untouched and only sets the flag.
            if (HasNoChange && SelectedIndex == 0)
            {
                // Clear the value to cause scale to be unchanged when this object is serviced.
                IsNoChange = true;
                // Sets text to No change.
                TextOverride = null;
            }
            else if (!string.IsNullOrEmpty(ValueName))
            {
                IsNoChange = false;
                // The ValueName property is read from the unwrapped item and must be a UnitValue;
                // this path never runs FinishEditingCommand.
                UnitValue updatedValue = (UnitValue)selectedItem.GetType().GetProperty(ValueName).GetValue(selectedItem, null);
                if (updatedValue != null)
                {
                    TextOverride = null;
                    SetCurrentValue(UnitValueProperty, updatedValue);
                }
                else
                {
                    // When the item carries no value, its text is shown as an override instead.
                    TextOverride = newValue;
                }
            }
            else if (newValue.Length > 0)
            {
                // The override is judged against the value held before parsing; when parsing
                // succeeds and a change is raised, OnUnitValueChanged clears it again, so it
                // survives only when parsing returns null or no change notification follows.
                IsNoChange = false;
                // This should clear any overriden text wehn no longer
                // valid e.g. clicking mouse away
                if (UnitValueAsString(UnitValue) != newValue)
                {
                    TextOverride = newValue;
                }
                else
                {
                    TextOverride = null;
                }

                // Unit for a number typed without one: OutputUnitType first, then the current
                // value's unit, and Millimeter only when neither exists.
                UnitType outputUnitType = OutputUnitType.HasValue ? OutputUnitType.Value : 
                                          UnitValue != null ? UnitValue.UnitType :
                                          UnitType.Millimeter;
                UnitValue value = UnitHelper.Parse(newValue, UnitValue, outputUnitType, Constants, UnitValueConverter);
                if (value != null)
                {
                    SetCurrentValue(UnitValueProperty, value);

                    // Selections made under IsInternalLock update the value silently; user
                    // selections are reported at once.
                    if (!IsInternalLock)
                    {
                        CommandHelper.ExecuteCommand(FinishEditingCommand, this, CommandParameter ?? this);
                    }
                }
            }
        }

        /// <summary>
        /// The IStepperClient members forward to the editor part, which holds the stepping state.
        /// </summary>
        public bool StartStep()
        {
            return EditableTextBox.StartStep();
        }

        public bool Step(bool up, double precision)
        {
            return EditableTextBox.Step(up, precision);
        }

        public bool EndStep()
        {
            return EditableTextBox.EndStep();
        }

        /// <summary>
        /// An explicit Precision wins. Otherwise the digits depend on the unit: centimetre, inch
        /// and point 3, percent 4, and every other unit, including pixel, 0. The engine's unit
        /// types have no caret or millimetre-pixel unit.
        /// </summary>
        public uint GetPrecision(UnitValue inputValue)
        {
            // An explicit Precision is cast straight to uint.
            if (Precision != null)
            {
                return (uint)Precision;
            }
            else if (inputValue != null)
            {
                return GetPrecision(inputValue.UnitType);
            }

            return 0;
        }

        /// <summary>
        /// The digits a value of <paramref name="unitType"/> is shown with, when no Precision is set.
        /// </summary>
        public static uint GetPrecision(UnitType unitType)
        {
            switch (unitType)
            {
                case UnitType.Centimeter:
                case UnitType.Inch:
                case UnitType.Point:
                    return 3;
                case UnitType.Percentage:
                    return 4;
            }

            return 0;
        }

        /// <summary>
        /// Items are matched by reference; an item not found leaves the index at 0, so the list
        /// scrolls as if the first item were chosen.
        /// </summary>
        public void HighlightAndDisplay(object newItem)
        {
            // Find the index of the item
            int ndx = 0;
            int currentIndex = 0;

            foreach (object item in Items)
            {
                if (item == newItem)
                {
                    currentIndex = ndx;
                    break;
                }

                ndx++;
            }

            // Check our scrollbar to see if this item is visible
            if (ScrollViewer != null)
            {
                // The comparison treats VerticalOffset and ViewportHeight as counted in items.
                // Example: offset 3 and viewport 5 show items 3 to 7; index 9 scrolls to 9 - 5 + 1
                // = 5, showing items 5 to 9, and index 1 scrolls to 1.
                if (currentIndex < ScrollViewer.VerticalOffset)
                {
                    ScrollViewer.ScrollToVerticalOffset(currentIndex);
                }
                else if (currentIndex >= ScrollViewer.VerticalOffset + ScrollViewer.ViewportHeight)
                {
                    ScrollViewer.ScrollToVerticalOffset(currentIndex - ScrollViewer.ViewportHeight + 1);
                }
            }

            SetHighlightedItem(newItem);
        }

        /// <summary>
        /// Used for both FormattedValue and the checks against override text, so both use the same
        /// precision rules.
        /// </summary>
        private string UnitValueAsString(UnitValue inputValue)
        {
            // Undefined values format as an empty string rather than as a number.
            if (inputValue == null || inputValue.IsUndefined)
            {
                return string.Empty;
            }

            return inputValue.ToString((int)GetPrecision(inputValue));
        }

        // Methods that need to interact with the instance go here - they are the wrappers around the static DependencyProperty
        public object HighlightedItem
        {
            get { return GetValue(HighlightedItemProperty); }
            set { SetValue(HighlightedItemProperty, value); }
        }

        public event EventHandler HighlightedItemChanged;

        // This method sets the value of the HighlightedItemProperty
        internal void SetHighlightedItem(object item)
        {
            // SetCurrentValue keeps any binding on HighlightedItem in place, whereas the public
            // setter uses SetValue.
            SetCurrentValue(HighlightedItemProperty, item);
        }

        // Called when the HighlightedItem property has changed; updates the highlight state of the item containers.
        private static void OnHighlightedItemPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Only item containers of type UnitComboItem change their look; items without a
            // generated container are skipped.
            UnitCombo unitCombo = (UnitCombo)d;
            object oldValue = e.OldValue;
            object newValue = e.NewValue;

            if (oldValue != null)
            {
                UnitComboItem item = unitCombo.ItemContainerGenerator.ContainerFromItem(oldValue) as UnitComboItem;
                if (item != null)
                {
                    item.SetHighlighted(false);
                }
            }

            if (newValue != null)
            {
                UnitComboItem item = unitCombo.ItemContainerGenerator.ContainerFromItem(newValue) as UnitComboItem;
                if (item != null)
                {
                    item.SetHighlighted(true);
                }
            }

        }

        /// <summary>
        /// Every item gets a UnitComboItem container, the type the highlight callback and
        /// NotifyItemEnter work with.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new UnitComboItem();
        }

        /// <summary>
        /// Resets the stored position to the origin, so the next DidMouseMove call reports a move
        /// unless the pointer is exactly there.
        /// </summary>
        private void ResetLastMousePosition()
        {
            m_lastMousePosition = new Point();
        }

        private void SetInitialMousePosition()
        {
            m_lastMousePosition = Mouse.GetPosition(this);
        }

        public Point GetLastMousePosition()
        {
            return m_lastMousePosition;
        }

        /// <summary>
        /// Positions are taken relative to this control; each call that sees a change also stores
        /// the new position.
        /// </summary>
        public bool DidMouseMove()
        {
            Point position = Mouse.GetPosition(this);
            if (position != m_lastMousePosition)
            {
                m_lastMousePosition = position;
                return true;
            }
            return false;
        }

        // Called when the mouse is over an item
        public void NotifyItemEnter(UnitComboItem item)
        {
            // By only responding when IsDropDownOpen and Mouse.Captured == this
            // the combobox will not enter mouse over state unless the popup is open

            if (IsDropDownOpen && Mouse.Captured == this && DidMouseMove() )
            {
                // Requiring a real pointer move means an item that slides under a still pointer,
                // such as after keyboard scrolling in HighlightAndDisplay, does not take the
                // highlight.
                HighlightedItem = ItemContainerGenerator.ItemFromContainer(item);
            }
        }

        // This handler is used to work-around native controls stealing mouse focus
        //
        // The ComboBoxes's drop down list will highlight (as a semi-transparent layer)
        // the item under the cursor for as long as it is over the list, a helper function
        // is used to display the list item's description as a toolbar.
        //
        // Unfortunately the HWND's of the preview controls (e.g. DX target) take the mouse
        // focus away from WPF. This leads to a scenario where the drop down list can light
        // up the hover once, but as soon as the preview updates (hitting the DX target 
        // control) will cause the mouse to be released. Once released WPF loses track of
        // whether the ComboBox list has focus and therefor loses track of the tooltip
        // and highlighting.
        //
        // This is an attempt to only reset the WPF mouse focus when the mouse moves over
        // the drop down list, and do so in an unintrusive way. This appears to work pretty
        // well. although we often do end up with visual artifacts on the hover/tooltip, 
        // however this seems preferable to the original issue that the tooltip would not
        // show at all.
        static void OnMouseMove(object sender, MouseEventArgs e)
        {
            UnitCombo control = (UnitCombo)sender;

            // The first move over the list records a baseline position, so the pointer already
            // resting there does not count as a move in DidMouseMove.
            bool isMouseOverItemsHost = (control.ItemsHost != null && control.ItemsHost.IsMouseOver);
            if (isMouseOverItemsHost && !control.HasMouseEnteredItemsHost)
            {
                control.SetInitialMousePosition();
            }

            control.IsMouseOverItemsHost = isMouseOverItemsHost;
            // HasMouseEnteredItemsHost is only ever OR-ed here, so once set it stays true for the
            // life of the control.
            control.HasMouseEnteredItemsHost |= isMouseOverItemsHost;

            // While the left button is pressed over a list the pointer has entered and the control
            // holds capture, the stored position is reset and the move is marked handled.
            if (Mouse.LeftButton == MouseButtonState.Pressed &&
                control.HasMouseEnteredItemsHost &&
                Mouse.Captured == control)
            {
                if (Mouse.LeftButton != MouseButtonState.Pressed)
                {
                    control.ReleaseMouseCapture();
                }
                else
                    control.ResetLastMousePosition();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Compared and updated by DidMouseMove; starts at the origin.
        /// </summary>
        private Point m_lastMousePosition = new Point();

        private bool HasMouseEnteredItemsHost { get; set; }

        private bool IsMouseOverItemsHost { get; set; }

        /// <summary>
        ///     Get the host panel of the items.
        /// </summary>
        public Panel ItemsHost
        {
            // Reads the framework's non-public ItemsHost property by reflection on each access;
            // OnMouseMove uses it to test whether the pointer is over the list panel.
            get
            {
                // Ugly and slow, but fine for now
                return (Panel)typeof(MultiSelector).InvokeMember("ItemsHost", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.GetProperty, null, this, null);
            }
        }

        /// <summary>
        /// Set around programmatic selection in UnitCombo_DropDownOpened and the Space key handler,
        /// and read by UnitCombo_SelectionChanged.
        /// </summary>
        private bool IsInternalLock { get; set; }

        /// <summary>
        /// The event carries no item details; the command receives the item as sender and its
        /// DataContext only when it became highlighted.
        /// </summary>
        public void Raise_HighlightedItemChanged(UnitComboItem item, bool isHighlighted)
        {
            if (HighlightedItemChanged != null)
            {
                HighlightedItemChanged(this, EventArgs.Empty);
            }

            CommandHelper.ExecuteCommand(HighlightedItemCommand, item, isHighlighted ? item.DataContext : null);
        }
    }
}
