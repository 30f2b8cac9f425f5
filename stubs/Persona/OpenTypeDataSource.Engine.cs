// Stands in for the native engine: the half of the OpenType data source that reads the features
// of the selected text's font from the engine's data binding into Items, one toggle row a
// category and the feature rows of the categories not collapsed. The engine is not here: no font
// is bound, so Items stays as it is.

namespace Velmelia.Interop.Persona.Data
{
	public partial class OpenTypeDataSource
	{
		private void PopulateCategories()
		{
		}
	}
}
