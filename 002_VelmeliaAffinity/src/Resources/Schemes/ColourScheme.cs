using System.Collections.Generic;

namespace Velmelia.Affinity.Resources.Schemes
{
	public class ColourScheme : Velmelia.Interop.Persona.Resources.Schemes.IColourScheme
	{
		/// <summary>
		/// Returns null when no entry has this name; a null name throws, since Dictionary rejects
		/// null keys.
		/// </summary>
		public Velmelia.Interop.Persona.Resources.Schemes.ISchemeColourEntry GetEntry(string name)
		{
			Velmelia.Interop.Persona.Resources.Schemes.ISchemeColourEntry entry = null;
			_dictionary.TryGetValue(name, out entry);
			return entry;
		}

		/// <summary>
		/// Gets the name of the scheme this instance represents.
		/// </summary>
		public string SchemeName { get { return _schemeName; } }
		private string _schemeName;

		/// <summary>
		/// Gets/sets the coloring mode used for the accent colour
		/// </summary>
		public Velmelia.Interop.Persona.Resources.Schemes.SchemeAccentColour AccentColourMode
		{
			get { return _accentColourMode; }
			set { _accentColourMode = value; }
		}
		private Velmelia.Interop.Persona.Resources.Schemes.SchemeAccentColour _accentColourMode;

		/// <summary>
		/// Gets/sets the base accent colour
		/// </summary>
		public uint AccentColour
		{
			get { return _accentColour; }
			set { _accentColour = value; }
		}
		private uint _accentColour = 0xffff7a00;

		/// <summary>
		/// Keyed with the default case-sensitive string comparer; protected so derived schemes can
		/// add entries.
		/// </summary>
		protected Dictionary<string, Velmelia.Interop.Persona.Resources.Schemes.ISchemeColourEntry> _dictionary = new Dictionary<string, Velmelia.Interop.Persona.Resources.Schemes.ISchemeColourEntry>();

		public ColourScheme(string name)
		{
			_schemeName = name;
			// A new scheme starts with accent mode None and the default accent colour.
			_accentColourMode = Velmelia.Interop.Persona.Resources.Schemes.SchemeAccentColour.None;
			_accentColour = 0xffff7a00;
		}
	}
}
