/*
 * Holds the display state of a function item, meaning its image and its image and text flags, and
 * exposes its command. Each setter raises a property-change notice only when the value actually
 * differs.
 */
using System;
using Velmelia.Interop.Persona.Commands;
using System.Runtime.InteropServices;
using NativeLayouts;

namespace Velmelia.Interop.Persona
{
	public class FunctionReflectedItem : ReflectedItemBase2
	{
		private string m_image;
		private bool m_hasImage;
		private bool m_hasText;
		private DelegateCommand m_action;
		private IReflectedFunctionSink m_sink;

		public virtual string Image
		{
			get
			{
				return m_image;
			}
			set
			{
				// String inequality compares by value, so assigning an equal string raises no
				// notice.
				if(m_image != value)
				{
					m_image = value;
					OnPropertyChanged("Image");
				}
			}
		}

		public virtual bool HasImage
		{
			// Marshalled as a one-byte boolean for native callers, on both the getter and the
			// setter of HasImage and HasText.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_hasImage;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if(m_hasImage != value)
				{
					m_hasImage = value;
					OnPropertyChanged("HasImage");
				}
			}
		}

		public virtual bool HasText
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_hasText;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if(m_hasText != value)
				{
					m_hasText = value;
					OnPropertyChanged("HasText");
				}
			}
		}

		/// <summary>
		/// Read-only and exposed as ICommand, so binders can execute the command but cannot replace
		/// it.
		/// </summary>
		public System.Windows.Input.ICommand Action
		{
			get
			{
				return m_action;
			}
		}
	}
}
