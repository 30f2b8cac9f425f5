/*
 * Six tabs with implicit values zero to five, Dimensions first, Scale last.
 */
namespace Velmelia.Affinity.UI.Dialogs
{
	public enum DocumentSetupTabs
	{
		Dimensions,
		Colour,
		Margins,
		Bleed,
		Layout,
		Scale
	}
}
