/*
 * Disposes the field-format view model: an explicit dispose first runs its own managed cleanup,
 * then always passes true to the base class through a finally block, even if that cleanup throws.
 */
using System.Runtime.InteropServices;
using System.Windows;
using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Settings;
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Interop.Persona.Data
{
	public class FieldFormatViewModel : DataSourceWithReflection
	{
		private void ReleaseManagedResources()
		{
		}

		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseManagedResources();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				// Finalizer path: no managed cleanup runs, only the base class.
				base.Dispose(false);
			}
		}
	}

}
