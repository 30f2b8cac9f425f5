// Stands in for the native engine: managed handles on engine objects (colour profiles, a node of
// the place tree, presets, reflected objects, tools, import results). The engine is not here: a
// handle keeps the pointer it is given and counts no reference.
using System;

namespace Velmelia.Interop.Persona
{
    internal unsafe class ProfileSetHandle : IDisposable
    {
        private void* m_ptr;

        public ProfileSetHandle op_Assign(void* ptr)
        {
            m_ptr = ptr;
            return this;
        }

        public void Dispose()
        {
            m_ptr = null;
        }
    }

    internal unsafe class PlaceTreeNode : IDisposable
    {
        private void* m_ptr;

        public PlaceTreeNode op_Assign(void* ptr)
        {
            m_ptr = ptr;
            return this;
        }

        public void Dispose()
        {
            m_ptr = null;
        }
    }

    internal unsafe class ProfileHandle : IDisposable
    {
        private void* m_ptr;

        public void Reset()
        {
            m_ptr = null;
        }

        public void Dispose()
        {
            m_ptr = null;
        }
    }

    internal unsafe class PresetHandle : IDisposable
    {
        private void* m_ptr;

        public PresetHandle op_Assign(void* ptr)
        {
            m_ptr = ptr;
            return this;
        }

        public void Dispose()
        {
            m_ptr = null;
        }
    }

    internal class UnmanagedHandle : IDisposable
    {
        private long m_handle;

        public UnmanagedHandle op_Assign(long handle)
        {
            m_handle = handle;
            return this;
        }

        public void Dispose()
        {
            m_handle = 0L;
        }
    }

    internal unsafe class ReflectedHandle : IDisposable
    {
        private void* m_ptr;

        public ReflectedHandle op_Assign(void* ptr)
        {
            m_ptr = ptr;
            return this;
        }

        public void Dispose()
        {
            m_ptr = null;
        }
    }

    internal unsafe class ReflectedNativeHandle : IDisposable
    {
        private void* m_ptr;

        public ReflectedNativeHandle op_Assign(void* ptr)
        {
            m_ptr = ptr;
            return this;
        }

        public void Dispose()
        {
            m_ptr = null;
        }
    }

    internal unsafe class NativeReflectedHandle : IDisposable
    {
        private void* m_ptr;

        public NativeReflectedHandle op_Assign(void* ptr)
        {
            m_ptr = ptr;
            return this;
        }

        public void Dispose()
        {
            m_ptr = null;
        }
    }

    internal unsafe class NativeContentImportResultHandle
    {
        private global::Affinity.ContentImportResult* m_ptr;

        /// <summary>
        /// Nothing here ever sets m_ptr, so Get always returns null, whereas the engine's handle
        /// gives back the import result it holds.
        /// </summary>
        public global::Affinity.ContentImportResult* Get()
        {
            return m_ptr;
        }
    }

    internal class ToolHandle
    {
    }

    internal unsafe class ImageBufferHandle : IDisposable
    {
        private void* m_ptr;

        public ImageBufferHandle op_Assign(void* ptr)
        {
            m_ptr = ptr;
            return this;
        }

        /// <summary>
        /// Returns the pointer as last assigned, or null after Dispose; no reference is taken on
        /// it, unlike the engine's handles, which count one.
        /// </summary>
        public void* op_MemberSelection()
        {
            return m_ptr;
        }

        public void Dispose()
        {
            m_ptr = null;
        }
    }
}
