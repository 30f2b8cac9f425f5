/*
 * Captures a key combination typed into the text box and reports it through a bound command
 * instead of letting the box edit text. Preview key and mouse handlers on PART_Text mark events
 * handled. The fields track the held modifiers, the last non-modifier key and a right-Alt flag
 * across matching key-down and key-up events. Each key-down builds a Shortcut with its produced
 * character and effective modifiers and executes ShortcutChangedCommand. A key-up reports only
 * once nothing is held, and setting Shortcut updates ShowResetState for the reset button.
 */
namespace Velmelia.Affinity.UI.Controls
{
    using System.Windows.Input;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Threading;
    using System;
    using Velmelia.Win32;
    using System.Linq;

    /// <summary>
    /// Interaction logic for HotkeyControl.xaml
    /// </summary>
    public partial class HotkeyControl : System.Windows.Controls.UserControl
    {
        public static DependencyProperty ShortcutProperty;
        public static DependencyProperty ShortcutTextProperty;
        public static DependencyProperty ClearShortcutCommandProperty;
        public static DependencyProperty ShortcutChangedCommandProperty;
        public static DependencyProperty ShortcutDuplicatedProperty;
        public static DependencyProperty ShortcutCyclesProperty;
        public static DependencyProperty DuplicateTooltipProperty;
        public static DependencyProperty CycleTooltipProperty;
        public static DependencyProperty AllowModifiersProperty;
        public static DependencyProperty ShowResetButtonProperty;
        public static DependencyProperty ShowResetStateProperty;

        /// <summary>
        /// Modifiers currently held: flags are OR-ed in on key-down and masked out on key-up, so
        /// several can be set at once, e.g. Ctrl then Shift gives Control|Shift.
        /// </summary>
        protected ModifierKeys modifierKeys;

        /// <summary>
        /// True only while right Alt is held, so left Alt and right Alt produce otherwise equal
        /// shortcuts that differ in this flag; it is passed as the third Shortcut argument.
        /// </summary>
        protected bool extended = false;

        /// <summary>
        /// Most recent non-modifier key pressed and not yet released, or Key.None; only one such
        /// key is remembered, so pressing A then B leaves B.
        /// </summary>
        protected Key lastKey = Key.None;

        public Shortcut Shortcut
        {
            get { return (Shortcut)GetValue(ShortcutProperty); }
            set { SetValue(ShortcutProperty, value); }
        }

        public string ShortcutText
        {
            get { return (string)GetValue(ShortcutTextProperty); }
            set { SetValue(ShortcutTextProperty, value); }
        }

        public Visibility ShowResetState
        {
            get { return (Visibility)GetValue(ShowResetStateProperty); }
            set { SetValue(ShowResetStateProperty, value); }
        }

        public bool ShowResetButton
        {
            get { return (bool)GetValue(ShowResetButtonProperty); }
            set { SetValue(ShowResetButtonProperty, value); }
        }

        public ICommand ClearShortcutCommand
        {
            get { return (ICommand)GetValue(ClearShortcutCommandProperty); }
            set { SetValue(ClearShortcutCommandProperty, value); }
        }

        public ICommand ShortcutChangedCommand
        {
            get { return (ICommand)GetValue(ShortcutChangedCommandProperty); }
            set { SetValue(ShortcutChangedCommandProperty, value); }
        }



        public bool ShortcutDuplicated
        {
            get { return (bool)GetValue(ShortcutDuplicatedProperty); }
            set { SetValue(ShortcutDuplicatedProperty, value); }
        }


        public bool ShortcutCycles
        {
            get { return (bool)GetValue(ShortcutCyclesProperty); }
            set { SetValue(ShortcutCyclesProperty, value); }
        }

        public string DuplicateTooltip
        {
            get { return (string)GetValue(DuplicateTooltipProperty); }
            set { SetValue(DuplicateTooltipProperty, value); }
        }

        public string CycleTooltip
        {
            get { return (string)GetValue(CycleTooltipProperty); }
            set { SetValue(CycleTooltipProperty, value); }
        }

        public bool AllowModifiers
        {
            get { return (bool)GetValue(AllowModifiersProperty); }
            set { SetValue(AllowModifiersProperty, value); }
        }

        /// <summary>
        /// Registers every property; AllowModifiers and ShowResetButton default to true,
        /// ShowResetState to Hidden, and only Shortcut has a change callback.
        /// </summary>
        static HotkeyControl()
        {
            ShortcutTextProperty =
                DependencyProperty.Register("ShortcutText", typeof(string), typeof(HotkeyControl));

            ShortcutProperty = DependencyProperty.Register("Shortcut", typeof(Shortcut),
                typeof(HotkeyControl), new FrameworkPropertyMetadata(new PropertyChangedCallback(OnShortcutChanged)));

            ClearShortcutCommandProperty =
                DependencyProperty.Register("ClearShortcutCommand", typeof(System.Windows.Input.ICommand),
                typeof(HotkeyControl));

            ShortcutChangedCommandProperty =
                DependencyProperty.Register("ShortcutChangedCommand", typeof(System.Windows.Input.ICommand),
                typeof(HotkeyControl));

            ShortcutDuplicatedProperty = DependencyProperty.Register("ShortcutDuplicated", typeof(bool),
                typeof(HotkeyControl));

            ShortcutCyclesProperty = DependencyProperty.Register("ShortcutCycles", typeof(bool),
                typeof(HotkeyControl));

            DuplicateTooltipProperty = DependencyProperty.Register("DuplicateTooltip", typeof(string),
                typeof(HotkeyControl));

            CycleTooltipProperty = DependencyProperty.Register("CycleTooltip", typeof(string), typeof(HotkeyControl));

            AllowModifiersProperty = DependencyProperty.Register("AllowModifiers", typeof(bool),
                typeof(HotkeyControl), new FrameworkPropertyMetadata(true));

            ShowResetButtonProperty = DependencyProperty.Register("ShowResetButton", typeof(bool),
                typeof(HotkeyControl), new FrameworkPropertyMetadata(true));

            ShowResetStateProperty = DependencyProperty.Register("ShowResetState", typeof(Visibility),
                typeof(HotkeyControl), new FrameworkPropertyMetadata(Visibility.Hidden));
        }

        public HotkeyControl()
        {
            InitializeComponent();
            // Replace default PreviewKeyDown/Up with our own event handlers that don't deal with the text box

            PART_Text.PreviewKeyDown += TextKeyDown;
            // The handlers can only be attached after InitializeComponent, which creates
            // PART_Text. Because they mark preview events handled, the text box never receives the
            // keys and never inserts typed text.
            PART_Text.PreviewKeyUp += TextKeyUp;

            // Prevent mouse clicking on the text box itself, silly though that is...
            PART_Text.PreviewMouseDown += DoMouseDown;
            // Both mouse handlers mark the event handled, so clicks cannot move a caret or select
            // text in the box.
            PART_Text.PreviewMouseUp += DoMouseUp;
        }

        /// <summary>
        /// Moves focus into the text box so the following key presses reach TextKeyDown, while the
        /// handled flag stops the box's own click behaviour.
        /// </summary>
        protected void DoMouseDown(object sender, MouseEventArgs args)
        {
            PART_Text.Focus();
            args.Handled = true;
        }

        protected void DoMouseUp(object sender, MouseEventArgs args)
        {
            args.Handled = true;
        }

        /// <summary>
        /// Visible when a shortcut exists and a reset button is allowed, Hidden when it is null
        /// (the button keeps its layout space), and Collapsed when ShowResetButton is false.
        /// </summary>
        private static void OnShortcutChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            HotkeyControl control = d as HotkeyControl;
            if(control.ShowResetButton)
            {
                control.ShowResetState = (control.Shortcut == null) ? Visibility.Hidden : Visibility.Visible;
            }
            else
            {
                control.ShowResetState = Visibility.Collapsed;
            }
        }

        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnLostKeyboardFocus(e);
            
            // The error indicator raised for disallowed modifiers is removed whenever focus
            // leaves.
            PART_Error.Visibility = Visibility.Collapsed;

            // Key-ups are not seen once focus has gone, so held-key state is forgotten here.
            modifierKeys = ModifierKeys.None;
            extended = false;
            lastKey = Key.None;
        }


        /// <summary>
        /// Updates the held-key state for the pressed key, applies the AllowModifiers rule, then
        /// reports the current combination. It runs on every key-down, auto-repeat included.
        /// </summary>
        protected void TextKeyDown(object Sender, KeyEventArgs args)
        {
            args.Handled = true;

            Key key = args.Key;
            // While Alt is involved WPF reports Key.System and puts the real key in SystemKey.
            if (key == Key.System)
                key = args.SystemKey;

            // Numeric keypad digits are recorded as the matching top-row digit keys, so NumPad5
            // and D5 give the same shortcut. This switch reads args.Key.
            switch (args.Key)
            {
                case Key.NumPad0: key = Key.D0; break;
                case Key.NumPad1: key = Key.D1; break;
                case Key.NumPad2: key = Key.D2; break;
                case Key.NumPad3: key = Key.D3; break;
                case Key.NumPad4: key = Key.D4; break;
                case Key.NumPad5: key = Key.D5; break;
                case Key.NumPad6: key = Key.D6; break;
                case Key.NumPad7: key = Key.D7; break;
                case Key.NumPad8: key = Key.D8; break;
                case Key.NumPad9: key = Key.D9; break;
            }

            // Ignore modifier keys - will be preview only, no insert into text box
            if (key != Key.LWin && key != Key.RWin)
            {
                // Windows keys set the Windows flag; the other modifiers set their flag, and any
                // other key becomes lastKey.
                switch (key)
                {
                    case Key.LeftShift:
                    case Key.RightShift:
                        modifierKeys |= ModifierKeys.Shift;
                        break;
                    case Key.LeftAlt:
                        modifierKeys |= ModifierKeys.Alt;
                        break;
                    case Key.RightAlt:
                        modifierKeys |= ModifierKeys.Alt;
                        extended = true;
                        break;
                    case Key.LeftCtrl:
                    case Key.RightCtrl:
                        modifierKeys |= ModifierKeys.Control;
                        break;
                    default: // All non-modifier keys
                        lastKey = key;
                        break;
                }
            }
            else
                modifierKeys |= ModifierKeys.Windows;

            // With modifiers disallowed, a modifier press shows PART_Error and reports nothing.
            // Its flag was already set, but the next ordinary key clears every modifier. For
            // example, holding Ctrl and pressing A reports Shortcut(A, None).
            if(!AllowModifiers)
            {
                if(key == Key.LeftShift || key == Key.RightShift || key == Key.LeftAlt || key == Key.RightAlt || key == Key.LeftCtrl || key == Key.RightCtrl || key == Key.LWin || key == Key.RWin)
                {
                    PART_Error.Visibility = Visibility.Visible;
                    return;
                }

                // Clear any modifiers if none are supported.
                modifierKeys = ModifierKeys.None;
            }

            // If no ordinary key is held, ch stays 0 and effectiveModifiers equals the raw
            // modifiers. Otherwise lastKey becomes a virtual key, the Win32 helper gives the
            // characters it produces with the held modifiers, and the first character and the
            // helper's effective modifiers are used.
            short ch = 0;
            uint vkey = 0;
            ModifierKeys effectiveModifiers = modifierKeys;
            if (lastKey != Key.None)
            {
                vkey = (uint)KeyInterop.VirtualKeyFromKey(lastKey);
                string chars = Win32.Keyboard.GetCharactersFromVirtualKey(vkey, modifierKeys, true);
                if (!String.IsNullOrEmpty(chars))
                {
                    ch = (short)chars.First();
                    effectiveModifiers = Win32.Keyboard.GetEffectiveModifiers(vkey, ch, modifierKeys);
                }
            }

            // A modifier pressed alone is reported too, e.g. holding Ctrl sends Shortcut(Key.None,
            // Control, false) with ch 0.
            ShortcutChangedCommand.Execute(new HotkeyNotify(new Shortcut(lastKey, modifierKeys, extended), ch, effectiveModifiers));
        }

        
        /// <summary>
        /// Reverses TextKeyDown's state changes for the released key and hides the error indicator.
        /// It notifies the command only when the whole combination has been released.
        /// </summary>
        protected void TextKeyUp(object Sender, KeyEventArgs args)
        {
            args.Handled = true;

            PART_Error.Visibility = Visibility.Collapsed;

            Key key = args.Key;
            if (key == Key.System)
                key = args.SystemKey;

            // Releasing any non-modifier key clears lastKey, even if it is not the key stored
            // there.
            if (key != Key.LWin && key != Key.RWin)
            {
                switch (key)
                {
                    case Key.LeftShift:
                    case Key.RightShift:
                        modifierKeys &= ~ModifierKeys.Shift;
                        break;
                    case Key.LeftAlt:
                        modifierKeys &= ~ModifierKeys.Alt;
                        break;
                    case Key.RightAlt:
                        modifierKeys &= ~ModifierKeys.Alt;
                        extended = false;
                        break;
                    case Key.LeftCtrl:
                    case Key.RightCtrl:
                        modifierKeys &= ~ModifierKeys.Control;
                        break;
                    default: // Non-modifier key
                        lastKey = Key.None;
                        break;
                }
            }
            else
                modifierKeys &= ~ModifierKeys.Windows;

            // With modifiers disallowed, releasing a modifier ends here without notifying.
            // Otherwise the modifiers are cleared, as on key-down.
            if (!AllowModifiers)
            {
                if (key == Key.LeftShift || key == Key.RightShift || key == Key.LeftAlt || key == Key.RightAlt || key == Key.LeftCtrl || key == Key.RightCtrl || key == Key.LWin || key == Key.RWin)
                {
                    return;
                }

                // Clear any modifiers if none are supported.
                modifierKeys = ModifierKeys.None;
            }

            short ch = 0;
            ModifierKeys effectiveModifiers = modifierKeys;
            if (lastKey != Key.None)
            {
                uint vkey = (uint)KeyInterop.VirtualKeyFromKey(lastKey);
                string chars = Win32.Keyboard.GetCharactersFromVirtualKey(vkey, modifierKeys, true);
                if (!String.IsNullOrEmpty(chars))
                {
                    ch = (short)chars.First();
                    effectiveModifiers = Win32.Keyboard.GetEffectiveModifiers(vkey, ch, modifierKeys);
                }
            }

            // A notification is sent only when no ordinary key and no modifier remain recorded.
            // Releasing Ctrl while A is still held sends nothing, and releasing A afterwards sends
            // Shortcut(Key.None, None, ...).
            if (lastKey==Key.None && modifierKeys == ModifierKeys.None)
            {
                ShortcutChangedCommand.Execute(new HotkeyNotify(new Shortcut(lastKey, modifierKeys, extended), ch, effectiveModifiers));
            }
        }

    }
}
