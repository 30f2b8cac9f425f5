/*
 * Stores a spatial anchor value and raises change notifications; assigning Value counts as a user
 * edit, going through SetValue with user true.
 */
using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona;

public class SpatialAnchorReflectedItem : ReflectedValueItemBase
{
	private SpatialAnchorType m_value;

	public virtual SpatialAnchorType Value
	{
		get
		{
			return m_value;
		}
		set
		{
			SetValue(value, user: true);
		}
	}

	public void SetValue(SpatialAnchorType value, [MarshalAs(UnmanagedType.U1)] bool user)
	{
		if (m_value != value)
		{
			m_value = value;
			OnValueChanged(user);
			OnPropertyChanged("Value");
		}
		else if (user)
		{
			// User edits call OnValueChanged even when the value is unchanged.
			OnValueChanged(user);
		}
	}
}
