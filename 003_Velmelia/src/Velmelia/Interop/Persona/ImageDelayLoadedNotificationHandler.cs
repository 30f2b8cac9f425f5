/*
 * Callback signature, stdcall when marshalled to native code, taking a sender object and
 * ImageDelayLoadedNotificationEventArgs.
 */
namespace Velmelia.Interop.Persona
{
    using System.Runtime.InteropServices;
    
    [UnmanagedFunctionPointerAttribute(System.Runtime.InteropServices.CallingConvention.StdCall)]
    public delegate void ImageDelayLoadedNotificationHandler(object sender, ImageDelayLoadedNotificationEventArgs e);
}
