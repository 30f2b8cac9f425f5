/*
 * Two command adapters over native commands. The first takes enablement from a native command when
 * an action id is held, and otherwise from a managed delegate. The second is always checkable and
 * follows a bound native command. Both expose text, description and icon name from stored fields
 * and release their native handle on an explicit dispose.
 */
using System;
using System.Windows.Input;
using Velmelia.Buzz;
using Velmelia.Interop.Persona.Controls.Input;

namespace Velmelia.Interop.Persona.Commands
{
	#region ReflectedCommand
	/// <summary>
	/// ICommand class implementation that forwards its execution
	/// to an server interface win32 command.
	/// </summary>
	class ReflectedCommand : Command, IDisposable
	{
		private readonly AccentId m_action;
		private System.Action m_execute;
		private Func<bool> m_canExecute;
		private string m_text;
		private string m_description;
		private string m_iconName;

		/// <summary>
		/// With a non-zero action id, the native command's IsAllowed answer decides. Otherwise the
		/// delegate decides, and a missing delegate means enabled.
		/// </summary>
		public override unsafe bool CanExecute(object parameter)
		{
			if(m_action != 0)
			{
				return m_action.Command->IsAllowed();
			}
			return m_canExecute == null ? true : m_canExecute();
		}

		public override string IconName
		{
			get
			{
				return m_iconName;
			}
		}

		public override string Text
		{
			get
			{
				return m_text;
			}
		}

		public override string Description
		{
			get
			{
				return m_description;
			}
		}

		public void UpdateState()
		{
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				m_action.Dispose();
			}
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
	#endregion

	#region ReflectedCheckableCommand
	/// <summary>
	/// ICommand class implementation that forwards its execution
	/// to an server interface win32 command.
	/// </summary>
	class ReflectedCheckedCommand : Command, IDisposable
	{
		/// <summary>
		/// CanExecute reads this binding's native command pointer directly, so the pointer has to
		/// refer to a live command before enablement is queried.
		/// </summary>
		private readonly AccentBinding m_binding;
		private string m_text;
		private string m_description;
		private string m_iconName;

		public override unsafe bool CanExecute(object parameter)
		{
			// Enablement follows whether the native command is allowed, independent of its
			// checked state.
			return m_binding.Command->IsAllowed();
		}

		public override bool IsCheckable
		{
			get
			{
				return true;
			}
		}

		public override string IconName
		{
			get
			{
				return m_iconName;
			}
		}

		/// <summary>
		/// A set icon name blanks the label, so the checkable item shows its icon or its text, not
		/// both. For example, an icon name of any non-empty value with text set gives an empty
		/// string; a null or empty icon name gives the stored text.
		/// </summary>
		public override string Text
		{
			get
			{
				if(!string.IsNullOrEmpty(m_iconName))
				{
					return string.Empty;
				}
				return m_text;
			}
		}

		public override string Description
		{
			get
			{
				return m_description;
			}
		}

		public void UpdateState()
		{
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				m_binding.Dispose();
			}
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
	#endregion
}
