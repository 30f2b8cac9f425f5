/*
 * Models export options as properties, each tagged with an id and two flag words, one from each of
 * two flag sets; a property built from one set leaves the other at -1, all bits set. Constructors
 * that take the second set look up a label from the string service under
 * "ExportOptionsPropertyLabel_" plus the id, and use an empty label when no service is passed.
 * PasswordExportProperty keeps an internal value beside the current value, and
 * EPUBCoverPageNumProperty holds a page number as a Number-type UnitValue.
 */
namespace Velmelia.Interop.Persona.Data {
	public class ExportProperty : Property {
		public PropertyIds Id
		{
		get
			{
				return m_id;
			}
		}
		

		public ExportProperty(PropertyIds id, Renderer.FileExportOptionsChanges.Flags flags1, System.Type type)
			: base("", type)
		{
			// The first flag set is stored as its int value, and the second starts at -1 so every
			// one of its bits reads as set.
			m_flags1 = (int)flags1;
			m_flags2 = -1;
			m_id = id;
		}
 
		public ExportProperty(PropertyIds id, Renderer.FileExportOptionsChanges.Flags flags1)
			: this(id, flags1, null)
		{
		}
 
		public ExportProperty(PropertyIds id, Renderer.FileExportOptionsChanges2.Flags flags2, Velmelia.Interop.Persona.Services.IStringService ss, System.Type type, PropertySubType subType)
			: base(ss != null ? ss.GetString("ExportOptionsPropertyLabel_" + id) : "", type, subType)
		{
			// The first flag set starts with all flags on, as the second does in the constructors above.
			m_flags1 = -1;
			m_flags2 = (int)flags2;
			m_id = id;
		}
 
		public ExportProperty(PropertyIds id, Renderer.FileExportOptionsChanges2.Flags flags2, Velmelia.Interop.Persona.Services.IStringService ss, System.Type type)
			: this(id, flags2, ss, type, PropertySubType.None)
		{
		}
 
		private PropertyIds m_id;
		private int m_flags1;
		private int m_flags2;
	}

	public class PasswordExportProperty : ExportProperty {
		public object InternalValue
		{
		get
			{
				return m_internalValue;
			}
		set
			{
				SetInternalValue(value);
				return;
			}
		}
		

		public PasswordExportProperty(PropertyIds id, Renderer.FileExportOptionsChanges2.Flags flags2, Velmelia.Interop.Persona.Services.IStringService ss, System.Type type, PropertySubType subType)
			: base(id, flags2, ss, type, subType)
		{
		}
 
		public void SetPassword(string value)
		{
			SetCurrentValue(value);
			SetInternalValue(value);
		}
 
		/// <summary>
		/// The base class merges the value first, and then the value is copied into the internal
		/// value so that the two stay in step.
		/// </summary>
		public override void Merge(object value)
		{
			base.Merge(value);
			SetInternalValue(value);
		}
 
		private void SetInternalValue(object value)
		{
			// This is an object inequality test, so an equal but distinct reference object still
			// counts as a change; only on a change is State set to All and InternalValue notified.
			if (m_internalValue != value) {
				m_internalValue = value;
				State = PropertyState.All;
				OnPropertyChanged("InternalValue");
			}
		}

		private object m_internalValue;
	}
	
	public class EPUBCoverPageNumProperty : ExportProperty {
		public uint Page
		{
		get
			{
				uint result = (uint)GetUnitValue().Value;
				System.GC.KeepAlive(this);
				return result;
			}
		set
			{
				// The uint page is cast to int to build a Number-type UnitValue, the same value
				// that Make builds without needing an instance.
				Velmelia.Interop.Persona.Units.UnitValue value2 = new Velmelia.Interop.Persona.Units.UnitValue((int)value, Velmelia.Interop.Persona.Units.UnitType.Number);
				SetCurrentValue(value2);
				System.GC.KeepAlive(this);
				return;
			}
		}
		

		public EPUBCoverPageNumProperty(PropertyIds id, Renderer.FileExportOptionsChanges2.Flags flags, Velmelia.Interop.Persona.Services.IStringService ss)
			: base(id, flags, ss, typeof(EPUBCoverPageNumProperty))
		{
			System.GC.KeepAlive(this);
		}
 
		public static Velmelia.Interop.Persona.Units.UnitValue Make(uint page)
		{
			return new Velmelia.Interop.Persona.Units.UnitValue((int)page, Velmelia.Interop.Persona.Units.UnitType.Number);
		}
		
		public static Velmelia.Interop.Persona.Units.UnitValue Make(int page)
		{
			return new Velmelia.Interop.Persona.Units.UnitValue(page, Velmelia.Interop.Persona.Units.UnitType.Number);
		}
	}
}
