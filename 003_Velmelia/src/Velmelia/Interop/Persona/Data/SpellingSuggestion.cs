using System;

namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// Holds a suggestion for a spelling error
	/// </summary>
	public class SpellingSuggestion
	{
		/// <summary>
		/// Starts as null, so Text returns null until a value is set; any string, including an
		/// empty one, is stored as given.
		/// </summary>
		private String m_Text;
		
		/// <summary>
		/// Gets suggestion text for this name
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
