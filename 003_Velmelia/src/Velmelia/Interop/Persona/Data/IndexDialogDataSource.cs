/*
 * Data source for the index dialog, handing its service provider to DataSourceWithTool.
 */
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Data
{
	public partial class IndexDialogDataSource : DataSourceWithTool
	{
		public IndexDialogDataSource(IServiceProvider provider) : base(provider)
		{
		}
	}
}
