/*
 * Pairs a colour with the ColourChangedType that goes with it, as a settable IColourContext built
 * from both values.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Colours;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Controls
{
	// The namespace Velmelia.Affinity.UI.Colour hides the colour type here.
	using Colour = Velmelia.Interop.Persona.Colours.Colour;

	public class ColourEditorContext : IColourContext
	{
		public Colour Colour { get; set; }

		public ColourChangedType Context { get; set; }

		/// <summary>
		/// Assigns the arguments as given, with no null checks.
		/// </summary>
		public ColourEditorContext(Colour col, ColourChangedType type)
		{
			Colour = col;
			Context = type;
		}
	}
}
