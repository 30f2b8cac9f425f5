using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.UserInterface;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;


namespace z
{
	/// <summary>
	/// Wraps a native operation and releases the native object when disposed or finalized.
	/// </summary>
	internal class ThreadEventHandler : Velmelia.Interop.Persona.aeko
	{
		public unsafe ThreadEventHandler(Velmelia.Interop.Persona.SchedulableOperation* operation) :
			base(operation)
		{
		}

		/// <summary>
		/// Runs the native destructor on the wrapped object; passing zero as the second argument.
		/// </summary>
		private unsafe void DestroyNative()
		{
			// Calling destructor...
			Module1.bsdt((Kernel.aekr*)m_native, 0);
		}
		
		private unsafe void FinalizeNative()
		{
			// Calling destructor...
			Module1.bsdt((Kernel.aekr*)m_native, 0);
		}

		/// <summary>
		/// Implements the Dispose() IDisposable pattern.
		/// </summary>
		/// <param name="disposing">True when called from Dispose(); false when called from the finalizer.</param>
		[HandleProcessCorruptedStateExceptions]
		protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Both branches run the same destructor call, then hand over to the base with the same
			// flag.
			if (disposing)
			{
				// The finally block makes the base class dispose even if the native destructor
				// throws.
				try
				{
					// Run the C++ destructor...
					Module1.bsdt((Kernel.aekr*)m_native, 0);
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
					// The finalizer path goes through this helper rather than calling the
					// destructor inline.
					FinalizeNative();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
