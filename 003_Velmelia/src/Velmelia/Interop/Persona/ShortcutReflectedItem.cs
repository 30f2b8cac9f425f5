/*
 * Holds a keyboard shortcut for a bindable item and screens edits coming from a hotkey control
 * before storing them. OnShortcutChanged takes the new shortcut and uses IsEmpty and IsValid to
 * decide among restoring m_lastValidShortcut, storing the new one, or showing partial input.
 * ShortcutChanged runs only when a valid, non-empty shortcut is stored. Each property setter
 * raises a change notification only when the value really differs.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Interop.Persona;

public partial class ShortcutReflectedItem : ReflectedItemBase
{
	private IShortcut m_shortcut;

	/// <summary>
	/// Most recent shortcut accepted as valid; an empty edit puts this one back instead of clearing
	/// the item.
	/// </summary>
	private IShortcut m_lastValidShortcut;

	private DelegateCommand m_shortcutChangedCommand;

	private DelegateCommand m_clearShortcutCommand;

	private string m_duplicateTooltip;

	private bool m_duplicate;

	private bool m_showReset;

	public virtual IShortcut ShortcutItem
	{
		get
		{
			return m_shortcut;
		}
		set
		{
			// Null-aware comparison: nothing is raised when both values are null or Equals reports
			// them equal.
			if ((m_shortcut != null || value != null) && (m_shortcut == null || value == null || !m_shortcut.Equals(value)))
			{
				m_shortcut = value;
				OnPropertyChanged("ShortcutItem");
			}
		}
	}

	public virtual DelegateCommand ShortcutChangedCommand => m_shortcutChangedCommand;

	public virtual DelegateCommand ClearShortcutCommand => m_clearShortcutCommand;

	public virtual string DuplicateTooltip
	{
		get
		{
			return m_duplicateTooltip;
		}
		set
		{
			if ((m_duplicateTooltip != null || value != null) && (m_duplicateTooltip == null || value == null || !m_duplicateTooltip.Equals(value)))
			{
				m_duplicateTooltip = value;
				OnPropertyChanged("DuplicateTooltip");
			}
		}
	}

	public virtual bool ShowReset
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return m_showReset;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			bool? requested = value;
			bool? current = m_showReset;
			// Both nullables always have values here, so the test reduces to a plain inequality of
			// the two bools.
			if ((!(requested.GetValueOrDefault() == current.GetValueOrDefault()) || requested.HasValue != current.HasValue) ? true : false)
			{
				m_showReset = value;
				OnPropertyChanged("ShowReset");
			}
		}
	}

	public virtual bool Duplicate
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return m_duplicate;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			bool? requested = value;
			bool? current = m_duplicate;
			if ((!(requested.GetValueOrDefault() == current.GetValueOrDefault()) || requested.HasValue != current.HasValue) ? true : false)
			{
				m_duplicate = value;
				OnPropertyChanged("Duplicate");
			}
		}
	}

	private void OnShortcutChanged(object @object)
	{
		IShortcut shortcut = ((IHotkeyNotify)@object).Shortcut;
		// An edit with no key, no modifiers and no character reverts to the last valid shortcut.
		if (IsEmpty(shortcut))
		{
			ShortcutItem = m_lastValidShortcut;
		}
		else if (IsValid(shortcut))
		{
			ShortcutItem = shortcut;
			m_lastValidShortcut = shortcut;
			ShortcutChanged();
		}
		else if (IsValid(m_shortcut))
		{
			// For invalid input the current shortcut is recorded as last valid, and the item
			// changes only when the input has neither key nor character, for example Ctrl alone,
			// so partial input stays visible.
			m_lastValidShortcut = m_shortcut;
			if (shortcut.Character == '\0' && shortcut.Key == System.Windows.Input.Key.None)
			{
				ShortcutItem = shortcut;
			}
		}
		else if (shortcut.Character == '\0' && shortcut.Key == System.Windows.Input.Key.None)
		{
			// Shows the same partial modifier-only input when the current shortcut is not valid
			// either.
			ShortcutItem = shortcut;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	private bool IsValid(IShortcut s)
	{
		// Null counts as valid, so a null current shortcut takes the IsValid(m_shortcut) branch in
		// OnShortcutChanged.
		if (s == null)
		{
			return true;
		}
		// Any combination that includes the Windows modifier is rejected.
		if ((s.ModifierKeys & System.Windows.Input.ModifierKeys.Windows) != 0)
		{
			GC.KeepAlive(this);
			return false;
		}
		// These keys are rejected whatever modifiers are held.
		switch (s.Key)
		{
		case System.Windows.Input.Key.Back:
		case System.Windows.Input.Key.Delete:
		case System.Windows.Input.Key.Left:
		case System.Windows.Input.Key.Right:
		case System.Windows.Input.Key.Up:
		case System.Windows.Input.Key.Down:
		case System.Windows.Input.Key.Scroll:
		case System.Windows.Input.Key.Pause:
		case System.Windows.Input.Key.Capital:
		case System.Windows.Input.Key.NumLock:
			return false;
		}
		// Top-row digits are rejected only when unmodified; Ctrl+D1, for example, gets past this
		// check and is valid because its key is not None.
		if (s.ModifierKeys == System.Windows.Input.ModifierKeys.None && s.Key >= System.Windows.Input.Key.D0 && s.Key <= System.Windows.Input.Key.D9)
		{
			GC.KeepAlive(this);
			return false;
		}
		// Whatever remains needs a key or a character, so modifiers alone, such as Shift, give
		// false.
		bool valid = s.Key != System.Windows.Input.Key.None || s.Character != '\0';
		GC.KeepAlive(this);
		return valid;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	private bool IsEmpty(IShortcut s)
	{
		// Empty needs all three parts unset; Ctrl alone is not empty and goes on to the IsValid
		// checks.
		if (s.Key == System.Windows.Input.Key.None && s.ModifierKeys == System.Windows.Input.ModifierKeys.None && s.Character == '\0')
		{
			GC.KeepAlive(this);
			return true;
		}
		GC.KeepAlive(this);
		return false;
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Both paths end in base.Dispose with the same flag; on the managed path the finally block
		// runs it.
		if (disposing)
		{
			try
			{
			}
			finally
			{
				base.Dispose(disposing: true);
			}
		}
		else
		{
			base.Dispose(disposing: false);
		}
	}
}
