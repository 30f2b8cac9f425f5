/*
 * Stdcall callback signature taking a sender and NewBookNotificationEventArgs, the same parameters
 * as NewBookNotificationHandler.
 */
namespace Velmelia.Interop.Persona
{
    using System.Runtime.InteropServices;
    
    [UnmanagedFunctionPointerAttribute(System.Runtime.InteropServices.CallingConvention.StdCall)]
    public delegate void NewBookEventHandler(object sender, NewBookNotificationEventArgs e);
}
