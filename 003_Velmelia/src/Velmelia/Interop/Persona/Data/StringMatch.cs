using System;

namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// A matching helper struct for matching a string against
	/// a given string.
	/// </summary>
	internal struct StringMatch
	{
		public StringMatch(string match)
		{
			m_match = match;
		}

		public bool IsMatch(string s)
		{
			// Ordinal equality is not used here: CompareTo is a culture-sensitive comparison, and
			// s must not be null or it throws.
			return s.CompareTo(m_match) == 0;
		}

		string m_match;
	}
}
