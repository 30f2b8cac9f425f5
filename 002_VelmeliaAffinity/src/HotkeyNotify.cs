using System.Windows.Input;
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Affinity
{
    /// <summary>
    /// What a hotkey control reports for one key press: the shortcut pressed, the character the
    /// key types with those modifiers, and the modifiers left once the ones that made the
    /// character are taken away.
    /// </summary>
    public class HotkeyNotify : IHotkeyNotify
    {
        public Shortcut sh;

        public HotkeyNotify(Shortcut shortcut, short keyChar, ModifierKeys effectiveModifiers)
        {
            sh = shortcut;
            KeyChar = keyChar;
            this.effectiveModifiers = effectiveModifiers;
        }

        public IShortcut Shortcut
        {
            get { return sh; }
        }

        public short KeyChar { get; private set; }

        public ModifierKeys effectiveModifiers { get; private set; }
    }
}
