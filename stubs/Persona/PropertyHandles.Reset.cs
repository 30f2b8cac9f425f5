// Stands in for the native engine: the reference counting behind the handles of PropertyHandles.cs.

namespace Velmelia.Interop.Persona
{
    internal unsafe partial class PropertyLeafHandle
    {
        /// <summary>
        /// The engine releases the object held and takes a reference to the one given; the
        /// stand-in counts no reference and only keeps the pointer.
        /// </summary>
        private void Reset(Kernel.PropertyLeaf* ptr)
        {
            m_ptr = ptr;
        }

        private void Reset(long ptr)
        {
            m_ptr = (Kernel.PropertyLeaf*)ptr;
        }
    }

    internal unsafe partial class AssetsPropertyHandle
    {
        /// <summary>
        /// The engine releases the object held and takes a reference to the one given; the
        /// stand-in counts no reference and only keeps the pointer.
        /// </summary>
        private void Reset(AssetsProperty* ptr)
        {
            m_ptr = ptr;
        }

        private void Reset(long ptr)
        {
            m_ptr = (AssetsProperty*)ptr;
        }
    }

    internal unsafe partial class PropertyTreeNodeHandle
    {
        /// <summary>
        /// The engine releases the object held and takes a reference to the one given; the
        /// stand-in counts no reference and only keeps the pointer.
        /// </summary>
        private void Reset(Kernel.PropertyTreeNode* ptr)
        {
            m_ptr = ptr;
        }

        private void Reset(long ptr)
        {
            m_ptr = (Kernel.PropertyTreeNode*)ptr;
        }
    }
}
