/*
 * Data source for tool keyboard shortcuts that only passes its service provider to the DataSource
 * base.
 */
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Data
{
	public class ToolKeyboardShortcutsDataSource : DataSource
	{
		public ToolKeyboardShortcutsDataSource(IServiceProvider serviceProvider) : base(serviceProvider)
		{
		}
	}
}
