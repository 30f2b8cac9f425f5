/*
 * A dialog data source that adds no state and only routes disposal to its base class.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
	public class MoveDataEntryDataSource : DialogDataSourceWithReflection
	{
		[HandleProcessCorruptedStateExceptions]
		protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// The empty try means the finally clause, base.Dispose(true), always runs on the
				// disposing path.
				try
				{
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}
			base.Dispose(false);
		}
	}
}
