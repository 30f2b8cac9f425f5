using System;
using System.ComponentModel;

using Velmelia.Interop.Persona.Units;

namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// One settings property shown in a property list: its name, the type that picks its editor
	/// template, its value and whether the value is shared by everything it was merged from.
	/// </summary>
	public class Property : INotifyPropertyChanged
	{
		private string m_name;
		private Type m_type;
		private PropertySubType m_subType;
		private object m_currentValue;
		private PropertyState m_state;
		private IPropertyValuesProvider m_valuesProvider;

		public event PropertyChangedEventHandler PropertyChanged;

		public Property(string name, Type type)
			: this(name, type, PropertySubType.None)
		{
		}

		public Property(string name, Type type, PropertySubType subType)
		{
			m_name = name;
			m_type = type;
			m_subType = subType;
			m_state = PropertyState.None;
		}

		public string Name
		{
			get { return m_name; }
		}

		/// <summary>
		/// The type of the value; null marks a separator.
		/// </summary>
		public Type Type
		{
			get { return m_type; }
		}

		public PropertySubType SubType
		{
			get { return m_subType; }
		}

		/// <summary>
		/// The value of the property.
		/// </summary>
		public object V
		{
			get { return m_currentValue; }
			set { SetCurrentValue(value); }
		}

		public PropertyState State
		{
			get { return m_state; }
			set
			{
				if (m_state != value) {
					m_state = value;
					OnPropertyChanged("State");
				}
			}
		}

		/// <summary>
		/// The list of values to choose from, when the property has one.
		/// </summary>
		public IPropertyValuesProvider ValuesProvider
		{
			get { return m_valuesProvider; }
			set
			{
				m_valuesProvider = value;
				OnPropertyChanged("ValuesProvider");
				OnPropertyChanged("HasValues");
			}
		}

		public bool HasValues
		{
			get { return m_valuesProvider != null && m_valuesProvider.HasValues; }
		}

		/// <summary>
		/// Sets the value; a value set directly is the value of everything, so the state becomes All.
		/// </summary>
		public void SetCurrentValue(object value)
		{
			if (!object.Equals(m_currentValue, value)) {
				m_currentValue = value;
				OnPropertyChanged("V");
			}
			State = PropertyState.All;
		}

		/// <summary>
		/// Merges one more value in: the first value is taken as it is; a later value that differs
		/// makes the state Partial.
		/// </summary>
		public virtual void Merge(object value)
		{
			if (m_state == PropertyState.None) {
				SetCurrentValue(value);
			}
			else if (!object.Equals(m_currentValue, value)) {
				State = PropertyState.Partial;
			}
		}

		/// <summary>
		/// The value as a unit value; a value of another kind reads as an empty unit value.
		/// </summary>
		public UnitValue GetUnitValue()
		{
			UnitValue unitValue = m_currentValue as UnitValue;
			return unitValue ?? new UnitValue();
		}

		protected void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
				handler(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
