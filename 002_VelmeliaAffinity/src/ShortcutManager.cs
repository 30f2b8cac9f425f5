/*
 * Writes a Shortcut as text by appending its modifiers to a StringBuilder, then its character or
 * the text of its key. GetKeyText gives short or readable names for some keys and uses the enum
 * name for the rest.
 */
using System.Text;
using System.Windows.Input;

namespace Velmelia.Affinity
{
    /// <summary>
    /// Writes shortcuts as menus and lists show them, such as "Ctrl+Shift+N".
    /// </summary>
    public static class ShortcutManager
    {
        /// <summary>
        /// Modifiers come first in the order Ctrl, Alt, Shift, Win, each followed by "+", then
        /// the character the shortcut types if it has one, else the name of its key. A shortcut
        /// with neither gives just its modifiers; null gives an empty string.
        /// </summary>
        public static string GetShortcutText(Shortcut shortcut)
        {
            if (shortcut == null)
            {
                return string.Empty;
            }

            StringBuilder text = new StringBuilder();
            // Each modifier is tested on its own bit; for example, Control|Shift with the
            // character 'n' gives "Ctrl+Shift+N".
            if ((shortcut.ModifierKeys & ModifierKeys.Control) != 0)
            {
                text.Append("Ctrl+");
            }
            if ((shortcut.ModifierKeys & ModifierKeys.Alt) != 0)
            {
                text.Append("Alt+");
            }
            if ((shortcut.ModifierKeys & ModifierKeys.Shift) != 0)
            {
                text.Append("Shift+");
            }
            if ((shortcut.ModifierKeys & ModifierKeys.Windows) != 0)
            {
                text.Append("Win+");
            }

            // Zero, space and the control characters below it count as no character, so a key
            // shortcut that carries one of them shows its key instead.
            if (shortcut.Character > ' ')
            {
                text.Append(char.ToUpperInvariant((char)shortcut.Character));
            }
            else if (shortcut.Key != Key.None)
            {
                text.Append(GetKeyText(shortcut.Key));
            }
            else if (text.Length > 0)
            {
                // With neither a character nor a key, the trailing "+" is removed, so Ctrl alone
                // gives "Ctrl". With no modifiers either, the text stays empty.
                text.Length--;
            }

            return text.ToString();
        }

        private static string GetKeyText(Key key)
        {
            // D0 to D9 follow each other in the Key enum, so Key.D7 gives '0' + 7, which is "7".
            if (key >= Key.D0 && key <= Key.D9)
            {
                return ((char)('0' + (key - Key.D0))).ToString();
            }
            if (key >= Key.NumPad0 && key <= Key.NumPad9)
            {
                // Key.NumPad3 gives "Num 3".
                return "Num " + (key - Key.NumPad0);
            }
            switch (key)
            {
                case Key.OemPlus:
                    return "+";
                case Key.OemMinus:
                    return "-";
                case Key.OemComma:
                    return ",";
                case Key.OemPeriod:
                    return ".";
                case Key.Add:
                    return "Num +";
                case Key.Subtract:
                    return "Num -";
                case Key.Multiply:
                    return "Num *";
                case Key.Divide:
                    return "Num /";
                // Return, Prior and Next share their values with Enter, PageUp and PageDown, so
                // these cases cover both names.
                case Key.Return:
                    return "Enter";
                case Key.Escape:
                    return "Esc";
                case Key.Back:
                    return "Backspace";
                case Key.Delete:
                    return "Del";
                case Key.Insert:
                    return "Ins";
                case Key.Prior:
                    return "Page Up";
                case Key.Next:
                    return "Page Down";
                default:
                    // Any other key shows its enum name; Key.F5 gives "F5".
                    return key.ToString();
            }
        }
    }
}
