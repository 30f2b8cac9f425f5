/*
 * Holds two public MemoryStream fields, FileDescriptor and FileContents, both initially null.
 */
using System.IO;

namespace Velmelia.Interop.Persona.Data
{
    public class DragDropFileInfo
    {
        public MemoryStream FileDescriptor;

        public MemoryStream FileContents;
    }
}
