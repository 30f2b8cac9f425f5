// Stands in for the native engine: the half of the modify selection data source that hands the
// radius, circular and alignment settings to the engine's selection tool (smooth, feather,
// grow/shrink, outline). The engine is not here: the values stay in the data source and reach no
// selection.

namespace Velmelia.Interop.Persona.Data
{
	public partial class ModifySelectionDataSource
	{
		protected void OnRadiusChanged()
		{
		}

		protected void OnCircularChanged()
		{
		}

		protected void OnAlignmentChanged()
		{
		}
	}
}
