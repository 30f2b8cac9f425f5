/*
 * Wraps a native content import result held through a handle. It merges two results on the native
 * side and hands out the raw pointer, calling GC.KeepAlive so the wrapper outlives the pointer's
 * use.
 */
using System;
using Velmelia.Interop.Persona;

namespace Velmelia.Interop.Persona
{
	public partial class InteropContentImportResult : IInteropContentImportResult
	{
		public override unsafe void MergeWith(IInteropContentImportResult other)
		{
			// The cast needs other to be this same wrapper type; any other implementation throws
			// InvalidCastException.
			Affinity.ContentImportResult* otherImportResult = ((InteropContentImportResult)other).m_nativeResult.Get();
			m_nativeResult.Get()->MergeWithAndReset(*(otherImportResult));
			GC.KeepAlive(this);
		}

		public unsafe Affinity.ContentImportResult* AsNative()
		{
			var result = m_nativeResult.Get();
			GC.KeepAlive(this);
			return result;
		}

		private NativeContentImportResultHandle m_nativeResult;
	}
}
