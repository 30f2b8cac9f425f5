/*
 * Wraps a pointer to a native PlateSolvingController, exposes it through two accessors, and calls
 * Reset with zero when disposed.
 */
using System;
using System.Runtime.ExceptionServices;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona
{
	internal unsafe partial class PlateSolvingHandle : IDisposable
	{
		private unsafe Affinity.PlateSolvingController* m_ptr;

		public Affinity.PlateSolvingController* GetPointer()
		{
			return m_ptr;
		}
		
		public Affinity.PlateSolvingController* op_MemberSelection()
		{
			return m_ptr;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				Reset(0L);
				return;
			}
			Reset(0L);
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
			// KeepAlive keeps this object reachable until disposal completes.
			GC.KeepAlive(this);
		}
	}
}
