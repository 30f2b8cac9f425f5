// Stands in for the native engine: the half of the text frame column data source that hands a
// column width or gutter the user typed to the engine's text frame. The engine is not here: the
// value stays in the data source and reaches no frame.
using Velmelia.Interop.Persona.Units;

namespace Velmelia.Interop.Persona.Data
{
	public partial class TextFrameColumnDataSource
	{
		protected void OnWidthUserChanged(UnitValue value)
		{
		}

		protected void OnGutterUserChanged(UnitValue value)
		{
		}
	}
}
