/*
 * Represents one row of the keyboard shortcut list: a command or tool, its shortcut, and duplicate
 * and cycle flags with tooltips, all held in dependency properties. Edits arrive through
 * ShortcutChangedCommand carrying a HotkeyNotify. OnShortcutChanged filters them through IsEmpty
 * and IsValid and keeps LastShortcut and LastValidShortcut as the previous and last accepted
 * values. ShortcutChanged is raised only when a shortcut is accepted or cleared through
 * ClearShortcutCommand. Items sort by CommandText, and KeyboardShortcutCollection is a plain list
 * of them.
 */
using Velmelia.Affinity.UI.Controls;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace Velmelia.Affinity.UI.Dialogs.Preferences
{
    public class KeyboardShortcutListItem : DependencyObject, IComparable
    {
        /// <summary>
        /// These are registered without metadata, so each defaults to its type's default: null for
        /// Shortcut, the commands and the tooltips, and false for Duplicate and Cycle.
        /// </summary>
        public static DependencyProperty ShortcutProperty = DependencyProperty.Register("Shortcut", typeof(Shortcut), typeof(KeyboardShortcutListItem));
        public static DependencyProperty ClearShortcutCommandProperty = DependencyProperty.Register("ClearShortcutCommand", typeof(ICommand), typeof(KeyboardShortcutListItem));
        public static DependencyProperty ShortcutChangedCommandProperty = DependencyProperty.Register("ShortcutChangedCommand", typeof(ICommand), typeof(KeyboardShortcutListItem));
        public static DependencyProperty DuplicateProperty = DependencyProperty.Register("Duplicate", typeof(bool), typeof(KeyboardShortcutListItem));
        public static DependencyProperty CycleProperty = DependencyProperty.Register("Cycle", typeof(bool), typeof(KeyboardShortcutListItem));
        public static DependencyProperty DuplicateTooltipProperty = DependencyProperty.Register("DuplicateTooltip", typeof(string), typeof(KeyboardShortcutListItem));
        public static DependencyProperty CycleTooltipProperty = DependencyProperty.Register("CycleTooltip", typeof(string), typeof(KeyboardShortcutListItem));

        public event System.ComponentModel.PropertyChangedEventHandler ShortcutChanged;
        public ToolType ToolType { get; set; }
        public FunctionEnum FunctionEnum { get; set; }
        public Command Command { get; set; }
        public object CommandParameter { get; set; }
        public string CommandText { get; set; }
        public bool Global { get; set; }
        /// <summary>
        /// Holds the value the item had before the latest accept or clear, or before a rejected
        /// entry that arrived over a valid shortcut.
        /// </summary>
        public Shortcut LastShortcut;
        /// <summary>
        /// Holds the last shortcut accepted or snapshotted as valid; it is put back when an
        /// all-empty notification arrives.
        /// </summary>
        private Shortcut LastValidShortcut;

        public Shortcut Shortcut
        {
            get { return (Shortcut)GetValue(ShortcutProperty); }
            set { SetValue(ShortcutProperty, value); }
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
        public bool Duplicate
        {
            get { return (bool)GetValue(DuplicateProperty); }
            set { SetValue(DuplicateProperty, value); }
        }
        public bool Cycles
        {
            get { return (bool)GetValue(CycleProperty); }
            set { SetValue(CycleProperty, value); }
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

        /// <summary>
        /// The handlers are wrapped as ICommands so they can be triggered through the
        /// ClearShortcutCommand and ShortcutChangedCommand properties.
        /// </summary>
        public KeyboardShortcutListItem()
        {
            ClearShortcutCommand = new DelegateCommand(OnClearShortcut);
            ShortcutChangedCommand = new DelegateCommand(OnShortcutChanged);
        }

        protected void OnClearShortcut(object parameter)
        {
            // The old value is saved before nulling it. LastValidShortcut is left untouched, so a
            // later all-empty notification brings back the shortcut from before the clear.
            LastShortcut = Shortcut;
            Shortcut = null;

            // I have no idea why I have to invoke this as Shortcut has a mind of it's own and has already been updated.
            // Because of this it's difficult to know what LastShortcut should be and what LastValidShortcut should be.
            ShortcutChanged.Invoke(this, null);
        }

        protected bool IsValid(Shortcut s)
        {
            // Null counts as valid, which is why a cleared item (Shortcut null) still takes the
            // "current is valid" paths in OnShortcutChanged.
            if (s == null)
                return true;

            // A shortcut with Windows key involved is never valid.
            if ((s.ModifierKeys & ModifierKeys.Windows) == ModifierKeys.Windows)
                return false;

            Key key = s.Key;
            switch (key)
            {
                // Pause, lock and delete keys are never valid.
                case Key.Pause:
                case Key.Capital:
                case Key.Delete:
                case Key.NumLock:
                case Key.Scroll:
                    return false;
            }

            // No modifiers and any of the keys between 0 1 2 3 4 5 6 7 8 9 is invalid.
            if (s.ModifierKeys == ModifierKeys.None)
            {
                // For example, a bare 5 is rejected, while Ctrl+5 passes because its modifiers are
                // not None.
                if (s.Key >= Key.D0 && s.Key <= Key.D9)
                    return false;
            }

            // Don't allow invalid empty shortcuts.
            if ((s.Key == Key.None) && (s.Character == '\0'))
                return false;

            return true;
        }

        protected bool IsEmpty(Shortcut s)
        {
            // This is stricter than the empty test in IsValid because modifiers must also be None.
            // Ctrl held alone is therefore not empty, but it is invalid.
            if (s.Key == Key.None && s.ModifierKeys == ModifierKeys.None && s.Character == '\0')
                return true;

            return false;
        }

        protected void OnShortcutChanged(object parameter)
        {
            HotkeyNotify hotkeyNotify = parameter as HotkeyNotify;

            Shortcut s = hotkeyNotify.sh;
            // An all-empty notification restores the last accepted shortcut and returns without
            // raising ShortcutChanged.
            if (IsEmpty(s))
            {
                Shortcut = LastValidShortcut;                   // The replacement algorithm wants to clear shortcuts.
                return;
            }

            // Solid user testing has side-stepped the ElementHost modifier keys bug 
            // by pressing and holding modifier keys without typing a follow up key.

            if (PrefKeyboardShortcutsPage.IsIgnoreModifier == true)
                s = new Shortcut(hotkeyNotify.KeyChar, hotkeyNotify.effectiveModifiers);        // Where KeyChar took over from LatestKeyChar!!

            // The replaced value becomes LastShortcut only if it was valid itself. A modifier-only
            // value shown while keys are held is never kept as the previous shortcut: for Ctrl
            // then Ctrl+K, LastShortcut keeps what preceded the Ctrl display.
            if (IsValid(s))
            {
                if (IsValid(Shortcut))
                    LastShortcut = Shortcut;

                Shortcut = s;

                LastValidShortcut = s;

                // The event is raised after both Last fields are updated, so handlers see the new
                // and previous values together.
                ShortcutChanged.Invoke(this, null);
            }
            else
            {
                // Rejected input never raises ShortcutChanged. When the current value is valid, it
                // is first snapshotted into both Last fields.
                if (IsValid(Shortcut))
                {
                    LastValidShortcut = Shortcut;
                    LastShortcut = Shortcut;

                    // Only a modifier-only entry (no key, no character) replaces the displayed
                    // value, which lets held modifiers appear. Other rejected input, such as
                    // Delete or a bare digit, leaves Shortcut as it was.
                    if (s.Character == 0 && s.Key == Key.None)
                        Shortcut = s;
                }
                else
                {
                    if (s.Character == 0 && s.Key == Key.None)
                        Shortcut = s;
                }
            }
        }

        public int CompareTo(object obj)
        {
            // An item with null or empty CommandText reports itself as earlier whatever the other
            // item is. Otherwise items are ordered by a culture-sensitive comparison of
            // CommandText.
            if (String.IsNullOrEmpty(CommandText))
                return -1;

            return CommandText.CompareTo((obj as KeyboardShortcutListItem).CommandText);
        }
    }

    public class KeyboardShortcutCollection : List<KeyboardShortcutListItem>           // Used in the DataTemplate as a character for the VisiualStateManager
    {}
}
