/*
 * Dual COM-visible interface for selection drags onto a document view; Contains answers a point
 * test with a bool marshalled as one byte.
 */
namespace Velmelia.Interop.Persona
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows;

    [Guid("46A6E275-979D-4747-BAE7-CEEB81E41AB4")]
    [ComVisible(true)] // must be visible
    [InterfaceType(ComInterfaceType.InterfaceIsDual)] // must have a type library
    public interface IDocumentViewDropTarget
    {
        [return:MarshalAs(UnmanagedType.U1)]
        bool Contains(Point pos);
        void OnBeginSelectionDrag(System.Windows.UIElement source, Point p);
        void OnSelectionDrag();
        /// <summary>
        /// The commit flag crosses COM the same way, as a one-byte bool.
        /// </summary>
        void OnEndSelectionDrag(System.Windows.UIElement source, [MarshalAs(UnmanagedType.U1)] bool commit);
    }
}
