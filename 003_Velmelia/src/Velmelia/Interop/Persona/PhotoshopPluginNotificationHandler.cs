/*
 * Callback signature, stdcall when marshalled to native code, taking sender and
 * PhotoshopPluginNotificationEventArgs.
 */
namespace Velmelia.Interop.Persona
{
    using System.Runtime.InteropServices;

    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    public delegate void PhotoshopPluginNotificationHandler(object sender, PhotoshopPluginNotificationEventArgs e);

}
