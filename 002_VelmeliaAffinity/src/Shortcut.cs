using System.Windows.Input;
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Affinity
{
    /// <summary>
    /// A keyboard shortcut as the user presses it: a key, or a character typed on whatever key
    /// gives it, with modifiers. Extended marks a key of the extended set (the keypad Enter, for
    /// example). A character shortcut has Key.None; a key shortcut may carry the character its key
    /// types, which then names it.
    /// </summary>
    public class Shortcut : IShortcut
    {
        public Key Key { get; private set; }

        public short Character { get; private set; }

        public ModifierKeys ModifierKeys { get; private set; }

        public bool Extended { get; private set; }

        public Shortcut(Key key, ModifierKeys modifierKeys, bool extended)
        {
            Key = key;
            ModifierKeys = modifierKeys;
            Extended = extended;
        }

        public Shortcut(Key key, short character, ModifierKeys modifierKeys)
        {
            Key = key;
            Character = character;
            ModifierKeys = modifierKeys;
        }

        public Shortcut(short character, ModifierKeys modifierKeys)
        {
            Key = Key.None;
            Character = character;
            ModifierKeys = modifierKeys;
        }

        /// <summary>
        /// The text shown for the shortcut, as ShortcutManager writes it.
        /// </summary>
        public override string ToString()
        {
            return ShortcutManager.GetShortcutText(this);
        }
    }
}
