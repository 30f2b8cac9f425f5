// Stands in for the native engine: the requests of the interop hub that go to the engine's view:
// the drop target highlights of a view while files are dragged over it. The engine is not here:
// a stand-in view holds no picture frame or text frame to drop into, so nothing is highlighted
// and no drop is accepted.
using System.Runtime.InteropServices;
using System.Windows;

namespace Velmelia.Interop.Persona.Services
{
    public partial class InteropService
    {
        /// <summary>
        /// The engine highlights the picture frame under the position that a dragged picture would
        /// fill, and tells whether there is one; there is none here.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool CanPopulatePictureFrame(DocumentView view, Point position)
        {
            return false;
        }

        /// <summary>
        /// The engine highlights the text frame under the position that a dragged text file would
        /// flow into, and tells whether there is one; there is none here.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool CanDropAcceptTextFile(DocumentView view, Point position)
        {
            return false;
        }

        /// <summary>
        /// The engine clears the drop target highlight of the view; none was made.
        /// </summary>
        public void ClearDropTargetHighlight(IDocumentView view)
        {
        }
    }
}
