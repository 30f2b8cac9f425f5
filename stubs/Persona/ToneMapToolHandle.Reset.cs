// Stands in for the native engine: the reference counting behind this handle.

namespace Velmelia.Interop.Persona
{
    internal unsafe partial class ToneMapToolHandle
    {
        /// <summary>
        /// The engine releases the object held and takes a reference to the one given; the
        /// stand-in counts no reference and only keeps the pointer.
        /// </summary>
        private void Reset(ToneMapTool* ptr)
        {
            m_ptr = ptr;
        }
    }
}
