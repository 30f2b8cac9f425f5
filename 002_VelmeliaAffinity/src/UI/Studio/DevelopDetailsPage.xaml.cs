using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Studio
{
	/// <summary>
	/// Content of the develop details studio page. The page service and the command that shows or hides the
	/// page know it by its type; it shows nothing inside the page's frame.
	/// </summary>
	public partial class DevelopDetailsPage : Border
	{
		public DevelopDetailsPage()
		{
			InitializeComponent();
		}
	}
}
