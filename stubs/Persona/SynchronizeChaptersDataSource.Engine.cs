// Stands in for the native engine: the part of SynchronizeChaptersDataSource that applies the
// chosen styles and master pages to the chapters of the engine book.
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    public partial class SynchronizeChaptersDataSource
    {
        /// <summary>
        /// The engine copies swatches, text styles, table styles and master pages (as MasterPages
        /// says) from the source chapter to the others of m_currentBook; the stand-in holds no book,
        /// so nothing is copied.
        /// </summary>
        private void CommitInternal([MarshalAs(UnmanagedType.U1)] bool force)
        {
        }
    }
}
