// Stands in for the native engine: the half of the preflight status data source that reads the
// current document's preflight results from the engine into Status and ToolTip. The engine is not
// here: no results exist, so Status and ToolTip stay as they are.

namespace Velmelia.Interop.Persona.Data
{
	public partial class PreflightStatusDataSource
	{
		protected void OnPreflightResultsUpdatedNotification(object sender, PreflightResultsUpdatedNotificationEventArgs e)
		{
		}
	}
}
