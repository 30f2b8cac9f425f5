/*
 * A bindable item with image, border and content flags, each raising a change notification only
 * when its setter gets a different value, and a fixed command that runs Execute.
 */
using System;
using System.Windows.Input;

namespace Velmelia.Interop.Persona
{
	public class CommandReflectedItem : ObservableObject3
	{
		private string m_image = null;
		public virtual string Image
		{
			get { return m_image; }
			set
			{
				// The inequality check keeps repeated assignment of the same value silent, and
				// string comparison here is by value, not reference.
				if (m_image != value)
				{
					m_image = value;
					OnPropertyChanged("Image");
				}
			}
		}
		private bool m_borderless = false;
		public virtual bool Borderless
		{
			get { return m_borderless; }
			set
			{
				if (m_borderless != value)
				{
					m_borderless = value;
					OnPropertyChanged("Borderless");
				}
			}
		}
		private bool m_hasImage = false;
		public virtual bool HasImage
		{
			get { return m_hasImage; }
			set
			{
				if (m_hasImage != value)
				{
					m_hasImage = value;
					OnPropertyChanged("HasImage");
				}
			}
		}
		private bool m_hasText = false;
		public virtual bool HasText
		{
			get { return m_hasText; }
			set
			{
				if (m_hasText != value)
				{
					m_hasText = value;
					OnPropertyChanged("HasText");
				}
			}
		}
		private Commands.DelegateCommand m_action;

		/// <summary>
		/// The item's Action runs Execute, which an item that acts overrides.
		/// </summary>
		public CommandReflectedItem()
		{
			m_action = new Commands.DelegateCommand(Execute);
		}

		/// <summary>
		/// Action always returns the one command built in the constructor, so bindings keep the
		/// same instance for the item's lifetime.
		/// </summary>
		public ICommand Action
		{
			get { return m_action; }
		}
	}
}
