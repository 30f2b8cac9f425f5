/*
 * Callback signature, stdcall when marshalled to a native function pointer, taking a sender and
 * FontPickerPreviewTextModifiedNotificationEventArgs.
 */
namespace Velmelia.Interop.Persona
{
    using System.Runtime.InteropServices;
    
    [UnmanagedFunctionPointerAttribute(System.Runtime.InteropServices.CallingConvention.StdCall)]
    public delegate void FontPickerPreviewTextModifiedNotificationHandler(object sender, FontPickerPreviewTextModifiedNotificationEventArgs e);
}
