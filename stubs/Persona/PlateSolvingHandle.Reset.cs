// Stands in for the native engine: the reference counting behind this handle.
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona
{
    internal unsafe partial class PlateSolvingHandle
    {
        /// <summary>
        /// The engine releases the object held and takes a reference to the one given; the
        /// stand-in counts no reference and only keeps the pointer.
        /// </summary>
        private void Reset(Affinity.PlateSolvingController* ptr)
        {
            m_ptr = ptr;
        }

        private void Reset(long ptr)
        {
            m_ptr = (Affinity.PlateSolvingController*)ptr;
        }
    }
}
