using System;

namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// Holds a snapping preset
	/// </summary>
	public class SnappingPreset
	{
		/// <summary>
		/// Starts as null, so Text returns null until a value is set; the setter stores any string
		/// unchanged.
		/// </summary>
		private String m_Text;
		
		/// <summary>
		/// Gets snapping path text for this item
		/// </summary>
		public String Text
		{
			#pragma warning disable 0414
			get { return m_Text; }
			set { m_Text = value; }
			#pragma warning restore 0414
		}
	}
}
