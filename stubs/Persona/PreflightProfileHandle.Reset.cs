// Stands in for the native engine: the reference counting behind PreflightProfileHandle.

namespace Velmelia.Interop.Persona
{
    unsafe partial class PreflightProfileHandle
    {
        /// <summary>
        /// The engine releases the profile held and takes a reference to the one given; the
        /// stand-in counts no reference and only keeps the pointer.
        /// </summary>
        private void Reset(PreflightProfile* ptr)
        {
            m_ptr = ptr;
        }
    }
}
