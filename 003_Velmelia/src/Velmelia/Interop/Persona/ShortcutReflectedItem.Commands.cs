using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona;

public partial class ShortcutReflectedItem
{
	/// <summary>
	/// The editor reports each key entered through ShortcutChangedCommand, with the
	/// IHotkeyNotify as parameter, and clears the shortcut through ClearShortcutCommand.
	/// </summary>
	public ShortcutReflectedItem()
	{
		m_shortcutChangedCommand = new DelegateCommand(OnShortcutChanged);
		m_clearShortcutCommand = new DelegateCommand(OnClearShortcut);
	}

	/// <summary>
	/// Clearing leaves no shortcut, and no last valid one to fall back to, and counts as a
	/// change made by the user.
	/// </summary>
	private void OnClearShortcut(object parameter)
	{
		ShortcutItem = null;
		m_lastValidShortcut = null;
		ShortcutChanged();
	}

	/// <summary>
	/// Empty hook, called after the user set a new valid shortcut or cleared it; an item that acts
	/// on the change overrides it.
	/// </summary>
	protected virtual void ShortcutChanged()
	{
	}
}
