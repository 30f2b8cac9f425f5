// Stands in for the native engine: the half of the quick export page that builds the reflected
// items from the engine's quick export controller, reads their values again when the engine
// reports a change, wakes the controller while the page shows and lets it sleep when hidden, and
// renders the selection into a file for a drag and drop. The engine is not here: no controller
// exists, so no item is built or read, and a drag carries no file.
using System.IO;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    public partial class QuickExportDataSource
    {
        private unsafe void InitialiseReflection(NativeLayouts.UidList* uids)
        {
        }

        private unsafe void UpdateReflection(NativeLayouts.UidList* uids)
        {
        }

        public void OnUIVisible()
        {
        }

        public void OnUIDormant()
        {
        }

        /// <summary>
        /// descriptorOnly asks for the file descriptor alone, otherwise the contents too.
        /// </summary>
        public DragDropFileInfo GetDragDropFileInfo([MarshalAs(UnmanagedType.U1)] bool descriptorOnly)
        {
            m_infoCache = new DragDropFileInfo();
            m_infoCache.FileDescriptor = new MemoryStream();
            m_infoCache.FileContents = new MemoryStream();
            return m_infoCache;
        }
    }
}
