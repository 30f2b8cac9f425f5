/*
 * Opens the develop assistant manager through PanelService. The command is always enabled, and its
 * icon is named "assistantoptions".
 */
using Velmelia.Affinity.Services;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Affinity.Commands
{
	public class ShowDevelopAssistantManagerCommand : Command
	{
		public override bool CanExecute(object parameter)
		{
			return true;
		}

		public override void Execute(object parameter)
		{
			Application.Current.GetService<PanelService>().ShowDevelopAssistantManager();
		}

		public override string IconName => "assistantoptions";
	}
}
