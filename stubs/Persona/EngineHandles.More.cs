// Stands in for the native engine: more managed handles on engine objects (a table cell format, a
// font bundle's id, a fill source, a layout, a native callback, unit ranges, a unit collection).
// The engine is not here: a handle keeps the pointer it is given and counts no reference.
using System;

namespace Velmelia.Interop.Persona
{
    internal unsafe class NativeCellFormat : IDisposable
    {
        private void* m_ptr;

        /// <summary>
        /// The native cell format held, or null.
        /// </summary>
        public void* Get()
        {
            return m_ptr;
        }

        public void Dispose()
        {
            m_ptr = null;
        }
    }

    internal unsafe class BundleUidHandle : IDisposable
    {
        private void* m_ptr;

        public void Dispose()
        {
            m_ptr = null;
        }
    }

    internal unsafe class FillSourceHandle : IDisposable
    {
        private void* m_ptr;

        public FillSourceHandle op_Assign(void* ptr)
        {
            m_ptr = ptr;
            return this;
        }

        public void Dispose()
        {
            m_ptr = null;
        }
    }

    internal unsafe class LayoutHandle : IDisposable
    {
        private void* m_ptr;

        public LayoutHandle op_Assign(long ptr)
        {
            m_ptr = (void*)ptr;
            return this;
        }

        public void Dispose()
        {
            m_ptr = null;
        }
    }

    internal unsafe class NativeCallbackHandle : IDisposable
    {
        private void* m_ptr;

        public void SetNativePtr(long ptr)
        {
            m_ptr = (void*)ptr;
        }

        public void Dispose()
        {
            m_ptr = null;
        }
    }

    /// <summary>
    /// A unit range of the engine. Its editors only ever assign null to it, from methods that are
    /// not unsafe, so it takes the range as an object.
    /// </summary>
    internal class UnitRange : IDisposable
    {
        private object m_range;

        public void Assign(object range)
        {
            m_range = range;
        }

        public void Dispose()
        {
            m_range = null;
        }
    }

    /// <summary>
    /// A unit range that the engine drops once the edit that made it ends.
    /// </summary>
    internal class TransientUnitRange : UnitRange
    {
    }

    internal unsafe class UnitCollection : IDisposable
    {
        private void* m_ptr;

        public void Dispose()
        {
            m_ptr = null;
        }
    }
}
