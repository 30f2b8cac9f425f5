using System.Windows.Controls;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Studio
{
	/// <summary>
	/// Content of the export options studio page, over an ExportOptionsDataSource; the export
	/// document options dialog hosts it and sets its data source up from the export's options.
	/// </summary>
	public partial class ExportOptionsPage : Border
	{
		public ExportOptionsPage()
		{
			InitializeComponent();

			DataContext = new ExportOptionsDataSource();
		}
	}
}
