// Stands in for the native engine: the rest of the handle on an engine selection. The engine is
// not here: Reset keeps the pointer it is given and releases nothing.
namespace Velmelia.Interop.Persona
{
    internal partial class SelectionHandle
    {
        private unsafe void Reset(long value)
        {
            m_ptr = (Selection*)value;
        }
    }
}
