/*
 * Holds a string value with change notification, raises SyncRequested to listeners, passes the
 * reflected object to Module1.dgip when the editor-changed command runs, and clears then releases
 * an unmanaged helper on disposal.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Runtime.ExceptionServices;
using Velmelia.Win32;

namespace Velmelia.Interop.Persona
{
	public class CodeEditorReflectedItem : ReflectedItemBase3, ICodeEditorInterface
	{
		string m_value;

		ICommand m_editorChangedCommand;

		public virtual event EventHandler<RequestEventArgs> SyncRequested;

		readonly UnmanagedHandle m_helper;

		void ResetHelper()
		{
			m_helper.op_Assign(0L);
		}

		public virtual string Value
		{
			get { return m_value; }
			set { SetValue(value, user: true); }
		}

		public void SetValue(string value, bool user)
		{
			// PropertyChanged fires only when the text actually differs; the user flag has no
			// effect here.
			if (m_value != value)
			{
				m_value = value;
				OnPropertyChanged("Value");
			}
		}
		void OnValueChanged(bool user)
		{
		}

		public virtual ICommand EditorChangedCommand
		{
			get { return m_editorChangedCommand; }
		}

		protected virtual void RaiseSyncRequested(object sender, RequestEventArgs e)
		{
			EventHandler<RequestEventArgs> handler = SyncRequested;
			if (handler != null)
				handler(sender, e);
		}

		protected virtual unsafe void OnEditorChangedCommand(object parameter)
		{
			if (m_reflected.op_Implicit())
				Module1.dgip(m_reflected.op_MemberSelection());
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Nested finally blocks keep each step running if an earlier one throws: zero the
				// helper, dispose the base, then dispose the helper itself.
				try
				{
					ResetHelper();
				}
				finally
				{
					try
					{
						base.Dispose(true);
					}
					finally
					{
						((IDisposable)m_helper).Dispose();
					}
				}
			}
			else
				base.Dispose(false);
		}
	}
}
