/*
 * Opens the font manager through PanelService, passing null as its argument.
 */
using Velmelia.Affinity.Services;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Affinity.Commands
{
	internal class ShowFontManagerCommand : ViewCommand
	{
		public override void Execute(object parameter)
		{
			Application.Current.GetService<PanelService>().ShowFontManager(null);
		}
	}
}
