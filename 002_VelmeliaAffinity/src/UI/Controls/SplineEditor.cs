using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Controls
{
	/// <summary>
	/// The curve area of the saturation/hue curves adjustment panel; its look comes from its
	/// template, nothing in the program sets or reads more of it.
	/// </summary>
	public class SplineEditor : Control
	{
	}
}
