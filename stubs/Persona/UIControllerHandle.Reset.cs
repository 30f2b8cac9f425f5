// Stands in for the native engine: the reference counting behind this handle.

namespace Velmelia.Interop.Persona
{
    internal unsafe partial class UIControllerHandle
    {
        /// <summary>
        /// The engine releases the object held and takes a reference to the one given; the
        /// stand-in counts no reference and only keeps the pointer. The handle only ever passes
        /// null (as default), from methods that are not unsafe, so the pointer comes as a number.
        /// </summary>
        private void Reset(nint ptr)
        {
            m_ptr = (Affinity.UIController*)ptr;
        }
    }
}
