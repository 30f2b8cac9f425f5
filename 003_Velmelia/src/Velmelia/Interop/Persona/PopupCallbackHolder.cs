/*
 * Owns at most one native callback helper through a raw pointer, and frees it on disposal or when
 * another pointer is assigned. Freeing is the same two steps in both places: the helper's
 * Destruct, then the Persona sized delete. Disposal afterwards sets the pointer to null, so a
 * second Dispose finds nothing to free.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

#pragma warning disable 109, 628, 1591

namespace Velmelia.Interop.Persona
{
	internal class PopupCallbackHolder : IDisposable
	{
		protected unsafe Data.PopupControllerCallbackHelper* m_native;

		public PopupCallbackHolder() { }

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		private unsafe void __DefaultDtorInternal()
		{
			var __native_m_native = m_native;
			if (__native_m_native != null)
			{
				Data.PopupControllerCallbackHelper.Destruct(__native_m_native);
				Persona_delete((void*)__native_m_native, 16ul);
			}
			m_native = null;
		}
		
		[SuppressUnmanagedCodeSecurity]
		[DllImport("Persona", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl,
		 EntryPoint="??3@YAXPEAX_K@Z", ExactSpelling=true)]
		internal static extern unsafe void Persona_delete(void* __ptr, ulong arg1);

		/// <summary>
		/// Takes ownership of ptr after freeing any helper held before it. Passing null just frees
		/// the current helper and leaves the holder empty.
		/// </summary>
		public unsafe void op_Assign(Velmelia.Interop.Persona.Data.PopupControllerCallbackHelper* ptr)
		{
			if (m_native != null)
			{
				var __native_m_native = m_native;
				Data.PopupControllerCallbackHelper.Destruct(__native_m_native);
				Persona_delete((void*)__native_m_native, 16ul);
			}
			m_native = ptr;
		}

		/// <summary>
		/// Both branches run the same teardown, so the native helper is freed whether or not
		/// disposing is true.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				__DefaultDtorInternal();
				return;
			}
			__DefaultDtorInternal();
		}
	}
}
