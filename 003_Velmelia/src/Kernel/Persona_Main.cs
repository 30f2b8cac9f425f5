/*
 * Defines an 8-byte native handle struct whose copy and destroy operations forward to Module1
 * routines, and a data source describing one sampler slot of an InfoDataSource. The sampler holds
 * its slot index, a type, four channel strings, four label strings and two colour flags. Each
 * setter stores the value and raises a property-change notification only when the value differs.
 * The Type and colour-flag setters also call a per-property hook before notifying. Colour drags
 * are passed up to the parent together with the current index.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Kernel;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Colours;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;

namespace Kernel
{
	/// <summary>
	/// The explicit Size of 8 matches the single long field, so the managed struct takes the same
	/// space as the native value.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct NativeHandle
	{
		private long m_value;

		[SpecialName]
		public static unsafe void CopyHandle(NativeHandle* target, NativeHandle* source)
		{
			// A null target skips the copy entirely; source is passed on without a check here.
			if (target != null)
			{
				Module1.dsmz(target, source);
			}
		}

		[SpecialName]
		public static unsafe void DestroyHandle(NativeHandle* handle)
		{
			// The pointer goes straight to Module1.dsnd with no null check at this level.
			Module1.dsnd(handle);
		}
	}
}

namespace Velmelia.Interop.Persona.Data
{
	public partial class InfoSamplerDataSource : DataSource
	{
		private bool m_useCursorColour;

		private bool m_useLocationColour;

		private int m_index;

		private SamplerTypeType m_type;

		private InfoDataSource m_parent;

		private string m_channelA;

		private string m_channelB;

		private string m_channelC;

		private string m_channelD;

		private string m_labelA;

		private string m_labelB;

		private string m_labelC;

		private string m_labelD;

		public virtual SamplerTypeType Type
		{
			get
			{
				return m_type;
			}
			set
			{
				// Boxed Equals compares by value, so assigning the current type fires neither
				// OnTypeChanged nor the "Type" notification; the hook runs first, so listeners see
				// its effects already applied.
				if (!((object)m_type).Equals(value))
				{
					m_type = value;
					OnTypeChanged();
					OnPropertyChanged("Type");
				}
			}
		}

		public virtual int Index
		{
			get
			{
				return m_index;
			}
			set
			{
				if (!((object)m_index).Equals(value))
				{
					m_index = value;
					OnPropertyChanged("Index");
				}
			}
		}

		public virtual bool UseCursorColour
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_useCursorColour;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (!((object)m_useCursorColour).Equals(value))
				{
					m_useCursorColour = value;
					OnUseCursorColourChanged();
					OnPropertyChanged("UseCursorColour");
				}
			}
		}

		public virtual bool UseLocationColour
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_useLocationColour;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (!((object)m_useLocationColour).Equals(value))
				{
					m_useLocationColour = value;
					OnUseLocationColourChanged();
					OnPropertyChanged("UseLocationColour");
				}
			}
		}

		public virtual string ChannelA
		{
			get
			{
				return m_channelA;
			}
			set
			{
				// A null-aware comparison: null to null counts as no change, null to non-null
				// counts as a change, and otherwise string Equals decides, so a null field never
				// throws; every channel and label setter uses this test.
				if ((m_channelA == null) ? (value != null) : (!m_channelA.Equals((object)value)))
				{
					m_channelA = value;
					OnPropertyChanged("ChannelA");
				}
			}
		}

		public virtual string ChannelB
		{
			get
			{
				return m_channelB;
			}
			set
			{
				if ((m_channelB == null) ? (value != null) : (!m_channelB.Equals((object)value)))
				{
					m_channelB = value;
					OnPropertyChanged("ChannelB");
				}
			}
		}

		public virtual string ChannelC
		{
			get
			{
				return m_channelC;
			}
			set
			{
				if ((m_channelC == null) ? (value != null) : (!m_channelC.Equals((object)value)))
				{
					m_channelC = value;
					OnPropertyChanged("ChannelC");
				}
			}
		}

		public virtual string ChannelD
		{
			get
			{
				return m_channelD;
			}
			set
			{
				if ((m_channelD == null) ? (value != null) : (!m_channelD.Equals((object)value)))
				{
					m_channelD = value;
					OnPropertyChanged("ChannelD");
				}
			}
		}

		public virtual string LabelA
		{
			get
			{
				return m_labelA;
			}
			set
			{
				if ((m_labelA == null) ? (value != null) : (!m_labelA.Equals((object)value)))
				{
					m_labelA = value;
					OnPropertyChanged("LabelA");
				}
			}
		}

		public virtual string LabelB
		{
			get
			{
				return m_labelB;
			}
			set
			{
				if ((m_labelB == null) ? (value != null) : (!m_labelB.Equals((object)value)))
				{
					m_labelB = value;
					OnPropertyChanged("LabelB");
				}
			}
		}

		public virtual string LabelC
		{
			get
			{
				return m_labelC;
			}
			set
			{
				if ((m_labelC == null) ? (value != null) : (!m_labelC.Equals((object)value)))
				{
					m_labelC = value;
					OnPropertyChanged("LabelC");
				}
			}
		}

		public virtual string LabelD
		{
			get
			{
				return m_labelD;
			}
			set
			{
				if ((m_labelD == null) ? (value != null) : (!m_labelD.Equals((object)value)))
				{
					m_labelD = value;
					OnPropertyChanged("LabelD");
				}
			}
		}

		public InfoSamplerDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider, InfoDataSource parent, int index, SamplerTypeType type, [MarshalAs(UnmanagedType.U1)] bool useLocationColour)
			: base(serviceProvider)
		{
			int result;
			// The cursor flag starts as the inverse of useLocationColour: true gives cursor false,
			// and false gives cursor true. Only one flag is set after construction, though the
			// setters can later change each flag on its own.
			if (!useLocationColour)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			m_useCursorColour = (byte)result != 0;
			// The fields are written directly, so construction raises no change hooks or
			// notifications.
			m_useLocationColour = useLocationColour;
			m_index = index;
			m_type = type;
			m_parent = parent;
		}

		public void OnDragColour(Velmelia.Interop.Persona.Colours.Colour colour)
		{
			// Index is read through the virtual property, so an override's value is what the
			// parent receives.
			int index = Index;
			InfoDataSource parent = m_parent;
			parent.OnDragColour(colour, index);
			// Keeps this instance reachable until the parent call has returned.
			GC.KeepAlive(this);
		}
	}
}
