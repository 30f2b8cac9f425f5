/*
 * Parameterless callback returning bool, marshalled to native code as one byte.
 */
namespace Velmelia.Interop.Persona.UserInterface
{
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public delegate bool IsCancellationPending();
}
