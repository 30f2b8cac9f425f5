/*
 * Describes a hotkey notification: its shortcut, character code and modifier keys.
 */
using System.Windows.Input;

namespace Velmelia.Interop.Persona.UserInterface
{
	public interface IHotkeyNotify
	{
		IShortcut Shortcut { get; }
		short KeyChar { get; }
		ModifierKeys effectiveModifiers { get; }
	}
}
