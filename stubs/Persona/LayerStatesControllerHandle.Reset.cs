// Stands in for the native engine: the reference counting behind this handle.
using Affinity;
using NativeLayouts;

namespace Velmelia.Interop.Persona
{
    internal unsafe partial class LayerStatesControllerHandle
    {
        /// <summary>
        /// The engine releases the object held and takes a reference to the one given; the
        /// stand-in counts no reference and only keeps the pointer.
        /// </summary>
        private void Reset(LayerStatesController* ptr)
        {
            m_ptr = ptr;
        }

        private void Reset(long ptr)
        {
            m_ptr = (LayerStatesController*)ptr;
        }
    }
}
