using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
	public abstract class EffectsDataSourceItemBoolParam : EffectsDataSourceItemParam
	{
		/// <summary>
		/// The current value
		/// </summary>
		protected bool m_currentValue;

		/// <summary>
		/// Copy constructor.
		/// </summary>
		/// <param name="source">The source.</param>
		public EffectsDataSourceItemBoolParam(EffectsDataSourceItemBoolParam source)
			: base(source)
		{
			m_currentValue = source.m_currentValue;
		}

		/// <summary>
		/// A setting of <paramref name="parent"/> that starts at <paramref name="value"/>.
		/// </summary>
		public EffectsDataSourceItemBoolParam(IEffectsDataSourceItem parent, [MarshalAs(UnmanagedType.U1)] bool value)
			: base(parent)
		{
			m_currentValue = value;
		}

		/// <summary>
		/// Gets or sets the Value.
		/// </summary>
		/// <value>
		/// The Value.
		/// </value>
		public bool Value
		{
			// Marshals as a one-byte value so native callers see a 0 or 1 byte rather than a
			// four-byte BOOL.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_currentValue;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				// Only a real change marks the item modified, notifies bound views and is sent to
				// the effect, so reassigning the same value is silent.
				if (m_currentValue != value)
				{
					m_currentValue = value;
					m_modified = true;
					OnPropertyChanged("Value");
					m_parent.EndEdit(this);
				}
			}
		}

		/// <summary>
		/// Sets the specified <see cref="EffectsDataSourceItemParam"/> to the current value.
		/// </summary>
		/// <param name="rhs">The <see cref="EffectsDataSourceItemParam"/> to assign from.</param>
		public override void SetFrom(EffectsDataSourceItemParam rhs)
		{
			// Casting to the bool subclass throws InvalidCastException when rhs is a different
			// kind of parameter, and NullReferenceException-free null passes through cast but
			// fails on field access below.
			var boolParam = (EffectsDataSourceItemBoolParam)rhs;
			// Unlike the Value setter, copying does not set m_modified and raises the change
			// notification even when the value is unchanged.
			m_currentValue = boolParam.m_currentValue;
			OnPropertyChanged("Value");
		}
	};

	public abstract class EffectsDataSourceItemDoubleParam : EffectsDataSourceItemParam
	{
		/// <summary>
		/// The current value
		/// </summary>
		protected double m_currentValue;

		/// <summary>
		/// Copy constructor.
		/// </summary>
		/// <param name="source">The source.</param>
		public EffectsDataSourceItemDoubleParam(EffectsDataSourceItemDoubleParam source)
			: base(source)
		{
			m_currentValue = source.m_currentValue;
		}

		/// <summary>
		/// A setting of <paramref name="parent"/> that starts at <paramref name="value"/>.
		/// </summary>
		public EffectsDataSourceItemDoubleParam(IEffectsDataSourceItem parent, double value)
			: base(parent)
		{
			m_currentValue = value;
		}

		/// <summary>
		/// Gets or sets the Value.
		/// </summary>
		/// <value>
		/// The Value.
		/// </value>
		public double Value
		{
			get
			{
				return m_currentValue;
			}
			set
			{
				// Exact comparison: NaN never equals itself, so assigning NaN always marks
				// modified and notifies again.
				if (m_currentValue != value)
				{
					m_currentValue = value;
					m_modified = true;
					OnPropertyChanged("Value");
					m_parent.EndEdit(this);
				}
			}
		}

		/// <summary>
		/// Sets the specified <see cref="EffectsDataSourceItemParam"/> to the current value.
		/// </summary>
		/// <param name="rhs">The <see cref="EffectsDataSourceItemParam"/> to assign from.</param>
		public override void SetFrom(EffectsDataSourceItemParam rhs)
		{
			var doubleParam = (EffectsDataSourceItemDoubleParam)rhs;
			m_currentValue = doubleParam.m_currentValue;
			OnPropertyChanged("Value");
		}
	};
}
