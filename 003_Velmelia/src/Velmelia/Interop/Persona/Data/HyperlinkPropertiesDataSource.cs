/*
 * Defines a dialog data source built on DialogDataSourceWithReflection whose disposal runs its own
 * ReleaseResources step before passing disposal on to the base class.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Xml.Serialization;
using Velmelia.Interop.Persona;

namespace Velmelia.Interop.Persona.Data
{
	public class HyperlinkPropertiesDataSource : DialogDataSourceWithReflection
	{
		public HyperlinkPropertiesDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
		{
		}

		private void ReleaseResources()
		{
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// The finally block makes base.Dispose(true) still run even if ReleaseResources
				// throws.
				try
				{
					this.ReleaseResources();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				// When disposing is false, ReleaseResources is skipped and only the base class
				// disposes.
				base.Dispose(false);
			}
		}
	}
}
