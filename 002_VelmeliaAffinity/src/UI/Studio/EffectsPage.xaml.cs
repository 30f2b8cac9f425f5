using System.Windows.Controls;
using Velmelia.Affinity.UI.Dialogs;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Studio
{
	/// <summary>
	/// Content of the effects studio page. The page service and the command that shows or hides the
	/// page know it by its type; it lists the layer effects of the current selection, in their
	/// compact form.
	/// </summary>
	public partial class EffectsPage : Border
	{
		public EffectsPage()
		{
			InitializeComponent();
			DataContext = new EffectsDataSource(Application.Current, null, true, LayerEffectsDialog.EffectTitles, LayerEffectsDialog.StrokeAlignments);
		}
	}
}
