/*
 * Base Grid for export option pages, holding a display name and an ExportFormat.
 */
namespace Velmelia.Affinity.UI.Dialogs.Export
{
	using Velmelia.Interop.Persona.Export;
	using System.Windows.Controls;

	public class ExportPage : Grid
	{
		public string PageName { get; set; }
		public ExportFormat Format { get; set; }

		public ExportPage()
		{
		}
	}
}
