/*
 * Declares Constant subclasses that each expose stored data through get-only properties: four wrap
 * a UnitValue, ConstantAngle holds a plain double, and ConstantDirection holds an elevation and
 * azimuth pair.
 */
namespace Velmelia.Interop.Persona.Data {
	public class ConstantHCUI : Constant {
		private Velmelia.Interop.Persona.Units.UnitValue m_value;
		public Velmelia.Interop.Persona.Units.UnitValue Value { get { return m_value; } }
	}

	public class ConstantCUI : Constant {
		private Velmelia.Interop.Persona.Units.UnitValue m_value;
		public Velmelia.Interop.Persona.Units.UnitValue Value { get { return m_value; } }
	}

	public class ConstantR : Constant {
		private Velmelia.Interop.Persona.Units.UnitValue m_value;
		public Velmelia.Interop.Persona.Units.UnitValue Value { get { return m_value; } }
	}

	public class ConstantZ : Constant {
		private Velmelia.Interop.Persona.Units.UnitValue m_value;
		public Velmelia.Interop.Persona.Units.UnitValue Value { get { return m_value; } }
	}

	/// <summary>
	/// Unlike the four classes above, the value is a bare double, so no UnitValue travels with it.
	/// </summary>
	public class ConstantAngle : Constant {
		private double m_value;
		public double Value { get { return m_value; } }
	}

	/// <summary>
	/// Elevation and azimuth are two separate doubles, each read through its own property.
	/// </summary>
	public class ConstantDirection : Constant {
		private double m_elevation;
		private double m_azimuth;
		public double Elevation { get { return m_elevation; } }
		public double Azimuth { get { return m_azimuth; } }
	}
}
