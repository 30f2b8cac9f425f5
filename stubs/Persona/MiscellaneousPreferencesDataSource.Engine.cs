// Stands in for the native engine: the half of the miscellaneous preferences data source that has
// the engine put its fills, brushes, object styles, text styles, user defaults and fonts back to
// their factory defaults. The engine is not here: no resource is held, so nothing is reset.

namespace Velmelia.Interop.Persona.Data
{
	public partial class MiscellaneousPreferencesDataSource
	{
		protected void OnResetFills(object parameter)
		{
		}

		protected void OnResetBrushes(object parameter)
		{
		}

		protected void OnResetObjectStyles(object parameter)
		{
		}

		protected void OnResetTextStyles(object parameter)
		{
		}

		protected void OnResetUserDefaults(object parameter)
		{
		}

		protected void OnResetFonts(object parameter)
		{
		}
	}
}
