/*
 * Callback signature, stdcall when marshalled to native code, taking a sender object and
 * ForceHideMarchingAntsNotificationEventArgs.
 */
namespace Velmelia.Interop.Persona
{
    using System.Runtime.InteropServices;
    
    [UnmanagedFunctionPointerAttribute(System.Runtime.InteropServices.CallingConvention.StdCall)]
    public delegate void ForceHideMarchingAntsNotificationHandler(object sender, ForceHideMarchingAntsNotificationEventArgs e);
}
