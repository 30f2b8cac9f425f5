/*
 * Stands in for an eight-byte native C++ object that holds only a virtual table pointer. It lets
 * managed code run that object's native destructor in place, through a Cdecl import from the
 * Persona library.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

#pragma warning disable 109, 628, 1591

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal unsafe struct NativeBlock
{
	/// <summary>
	/// This is the only field, and it fills the declared size of 8 bytes; managed code never reads
	/// it.
	/// </summary>
	private long __vfptr;

	/// <summary>
	/// Passes the pointer on as an IntPtr; freeing the memory is left to the caller.
	/// </summary>
	public static void Destruct(NativeBlock* instance)
	{
		Persona_PersonaPersonaControllerObserverReflectedsChanged_PersonaPersonaControllerObserverReflectedsChanged_PersonaPersonaControllerObserverReflectedsChangedPersonaPersonaControllerObserverReflectedsChanged_UEAA_XPersonaPersonaControllerObserverReflectedsChangedImpl((IntPtr)instance);
	}
	
	[SuppressUnmanagedCodeSecurity]
	[DllImport("Persona", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl,
	 EntryPoint="??1ControllerObserverReflectedsChanged@Persona@@UEAA@XZ", ExactSpelling=true)]
	internal static extern void Persona_PersonaPersonaControllerObserverReflectedsChanged_PersonaPersonaControllerObserverReflectedsChanged_PersonaPersonaControllerObserverReflectedsChangedPersonaPersonaControllerObserverReflectedsChanged_UEAA_XPersonaPersonaControllerObserverReflectedsChangedImpl(IntPtr instance);
}
