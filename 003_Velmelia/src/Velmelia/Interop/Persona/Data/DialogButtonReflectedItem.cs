/*
 * Represents a dialog button that keeps three change-notifying flags and passes its command
 * execution to a parent dialog data source. SetParent attaches the parent, and ClearParent or
 * managed disposal detaches it. While no parent is attached, Execute does nothing. Each setter
 * raises a property-changed notification only when the new value differs from the stored one.
 */
namespace Velmelia.Interop.Persona.Data
{
	using System.Runtime.InteropServices;
	using System;
	using System.Runtime.ExceptionServices;

	public class DialogButtonReflectedItem : CommandReflectedItem
	{
		private bool m_isDefault;
		private bool m_isCancel;
		private bool m_isCloseAfter;
		private DialogDataSourceWithReflection m_parent;

    		public virtual bool IsDefault
        	{
        		// MarshalAs U1 makes the bool cross interop as a single byte rather than the
        		// default four-byte form.
        		[return: MarshalAs(UnmanagedType.U1)]
        		get
        		{
        			return m_isDefault;
        		}
        
        		[param: MarshalAs(UnmanagedType.U1)]
        		set
        		{
        			// object.Equals compares the boxed bools by value, so assigning the current
        			// value raises no notification.
        			if (!object.Equals((object)value, m_isDefault))
        			{
        				m_isDefault = value;
        				OnPropertyChanged("IsDefault");
        			}
        		}
        	}

		public virtual bool IsCancel
        	{
        		[return: MarshalAs(UnmanagedType.U1)]
        		get
        		{
        			return m_isCancel;
        		}
        
        		[param: MarshalAs(UnmanagedType.U1)]
        		set
        		{
        			if (!object.Equals((object)value, m_isCancel))
        			{
        				m_isCancel = value;
        				OnPropertyChanged("IsCancel");
        			}
        		}
        	}

		public virtual bool IsCloseAfterAction
        	{
        		[return: MarshalAs(UnmanagedType.U1)]
        		get
        		{
        			return m_isCloseAfter;
        		}
        
        		[param: MarshalAs(UnmanagedType.U1)]
        		set
        		{
        			if (!object.Equals((object)value, m_isCloseAfter))
        			{
        				m_isCloseAfter = value;
        				OnPropertyChanged("IsCloseAfterAction");
        			}
        		}
        	}

        private void ClearParent()
        {
            m_parent = null;
        }

        /// <summary>
        /// The dialog data source that the button's click is handed to.
        /// </summary>
        internal void SetParent(DialogDataSourceWithReflection parent)
        {
            m_parent = parent;
        }

        protected override void Execute(object parameter)
		{
			// Reading the field once into a local means the null check and the call use the same
			// reference, even if the parent is cleared meanwhile.
			DialogDataSourceWithReflection parent = m_parent;
			if (parent != null)
			{
				parent.PerformDialogButtonAction(this);
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// The parent link is dropped first, and the finally block still runs
				// base.Dispose(true) if that step throws.
				try
				{
					m_parent = null;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				// On the finalizer path only the base class is asked to release its state.
				base.Dispose(false);
			}
		}
	}
}
