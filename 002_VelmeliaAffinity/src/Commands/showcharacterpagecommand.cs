/*
 * Shows the Character studio page through PageService. The command is always enabled, whether or
 * not a document is open.
 */
using Velmelia.Affinity.Services;
using Velmelia.Affinity.UI.Studio;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Affinity.Commands
{
	public class ShowCharacterPageCommand : Command
	{
		public override bool CanExecute(object parameter)
		{
			return true;
		}

		public override void Execute(object parameter)
		{
			Application.Current.GetService<PageService>().ShowStudioPage<CharacterPage>();
		}
	}
}
