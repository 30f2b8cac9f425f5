/*
 * Adds a bindable EndEditingCommand and an IsOpen flag to ContextBarItem. Each raises
 * OnPropertyChanged with its own property name only when the new value differs from the stored
 * one.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace Velmelia.Interop.Persona.UserInterface
{
	public class PresetsPopupContextBarItem : ContextBarItem
	{
		private bool	   m_isOpen		= false;
		private int		   m_selectedIndex = 0;
		private ICommand   m_command	   = null;

		// ------------------------------------------

		public virtual ICommand EndEditingCommand

		{

			get { return m_command; }



			set
			{
				// Object.Equals treats two nulls as equal and otherwise uses the command's own
				// Equals, so reassigning the same command raises nothing.
				if (!Object.Equals(m_command, value))
				{
					m_command = value;

					OnPropertyChanged("EndEditingCommand");
				}
			}
		}

		// ------------------------------------------

		public virtual bool IsOpen
		{

			get { return m_isOpen; }

			set
			{
				// The bools are boxed here but still compared by value, so setting false while
				// already false raises no notification.
				if (!Object.Equals(m_isOpen, value))
				{
					m_isOpen = value;

					OnPropertyChanged("IsOpen");
				}
			}
		}
	}
}
