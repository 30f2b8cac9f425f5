/*
 * Describes a keyboard shortcut as a key, a character, modifier keys and an extended flag.
 */
using System.Windows.Input;

namespace Velmelia.Interop.Persona.UserInterface
{
	public interface IShortcut
	{
		Key Key { get; }
		short Character { get; }
		ModifierKeys ModifierKeys { get; }
		bool Extended { get; }

		string ToString();
	}
}
