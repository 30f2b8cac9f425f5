using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Controls
{
	/// <summary>
	/// The picker button of the colour chooser: a plain button, its action comes from its command.
	/// </summary>
	public class PickerButton : Button
	{
	}
}
