/*
 * Binds the generic base command to StockPage, adding no members of its own.
 */
using Velmelia.Affinity.UI.Studio;

namespace Velmelia.Affinity.Commands
{
	public class ToggleStockPageVisibilityCommand : TogglePageVisibilityCommand<StockPage>
	{
		public ToggleStockPageVisibilityCommand() : base()
		{
		}
	}
}
