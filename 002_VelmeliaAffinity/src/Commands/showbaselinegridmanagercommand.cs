/*
 * Shows the baseline grid manager through PanelService. Its icon is named
 * "showbaselinegridmanager".
 */
using Velmelia.Affinity.Services;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona;

namespace Velmelia.Affinity.Commands
{
	public class ShowBaselineGridManagerCommand : ViewCommand
	{
		public override void Execute(object parameter)
		{
			Application.Current.GetService<PanelService>().ShowBaselineGridManager();
		}
		
		public override string IconName => "showbaselinegridmanager";
	}
}
