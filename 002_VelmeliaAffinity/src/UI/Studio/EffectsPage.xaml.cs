using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Studio
{
	/// <summary>
	/// Content of the effects studio page. The page service and the command that shows or hides the
	/// page know it by its type; it shows nothing inside the page's frame.
	/// </summary>
	public partial class EffectsPage : Border
	{
		public EffectsPage()
		{
			InitializeComponent();
		}
	}
}
