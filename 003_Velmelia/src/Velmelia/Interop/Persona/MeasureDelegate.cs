/*
 * Cdecl callback signature that returns a measured Size for an item id and a constraint.
 */
namespace Velmelia.Interop.Persona
{
    using System.Runtime.InteropServices;
    using System.Windows;
    
    [UnmanagedFunctionPointerAttribute(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate Size MeasureDelegate(uint id, Size constraint);
}
