/*
 * Wraps a native SchedulableOperation pointer. Whether disposed or finalized, it passes m_native
 * and 0 to Module1.SetNativeHandle, then runs the base wrapper's Dispose with the same flag.
 */
using System;
using NativeLayouts;

namespace kl
{
	class ThreadEventHandler : global::Velmelia.Interop.Persona.SchedulableOperationWrapper
	{
		#region Constructors And Finalizers

		public unsafe ThreadEventHandler(global::Velmelia.Interop.Persona.SchedulableOperation* operation) : base(operation)
		{
		}

		#endregion Constructors And Finalizers

		#region IDisposable

		unsafe void ReleaseNativeHandle()
		{
			Module1.SetNativeHandle((NativeHandle2*)m_native, 0);
			// KeepAlive keeps this object reachable until the native call returns, so the
			// finalizer cannot run mid-call.
			GC.KeepAlive(this);
		}

		unsafe void ReleaseNativeHandleOnFinalize()
		{
			Module1.SetNativeHandle((NativeHandle2*)m_native, 0);
			GC.KeepAlive(this);
		}

		protected override void Dispose(System.Boolean disposing)
		{
			if (disposing)
			{
				// The finally block runs base.Dispose even if the handle call throws, so the base
				// cleanup is never skipped.
				try
				{
					ReleaseNativeHandle();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					ReleaseNativeHandleOnFinalize();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

		#endregion IDisposable
	}
}
