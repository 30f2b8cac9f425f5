/*
 * Wraps raw native pointers so that each wrapper holds exactly one count on what it points to.
 * Constructors add a count for a non-null pointer, and Reset releases the old pointer before
 * counting a different new one. Dispose resets to null, which gives back the held count. A
 * fixed-size handle struct exposes static copy and release helpers that forward to Module1.
 */
using Kernel;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona
{

    /// <summary>
    /// Holds one counted reference to a native item; AddReference is called when a pointer is taken and
    /// Release when it is dropped.
    /// </summary>
    internal class PlaceItemPointer : IDisposable
    {
        /// <summary>
        /// Null means no count is held; a non-null value carries exactly one count added by this
        /// wrapper.
        /// </summary>
        private unsafe PlaceImageState.Item* m_ptr;

        public unsafe PlaceItemPointer(PlaceImageState.Item* ptr)
        {
            m_ptr = ptr;
            if (m_ptr != null)
                Module1.AddReference((Countable*)m_ptr);

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Holds nothing, so Dispose on such an instance does no native work.
        /// </summary>
        public PlaceItemPointer()
        {

        }

        /// <summary>
        /// Returns the pointer without adding a count, so it is valid only while this wrapper still
        /// holds it.
        /// </summary>
        public unsafe PlaceImageState.Item* GetPointer()
        {
            return m_ptr;
        }

        public unsafe PlaceImageState.Item* op_MemberSelection()
        {
            return m_ptr;
        }

        /// <summary>
        /// Converts the binding through Module1.dtiv, then swaps to the result via Reset, and
        /// returns this so assignments can chain.
        /// </summary>
        public unsafe PlaceItemPointer op_Assign(NativeBinding* ptr)
        {
            Reset(Module1.dtiv(ptr));
            GC.KeepAlive(this);
            return this;
        }

        /// <summary>
        /// Example: holding A, Reset(B) releases A and counts B; a second Reset(B) does nothing, so
        /// counts never double; Reset(null) releases B.
        /// </summary>
        private unsafe void Reset(PlaceImageState.Item* ptr)
        {
            if (m_ptr != ptr)
            {
                if (m_ptr != null)
                    Module1.Release((Countable*)m_ptr);
                m_ptr = ptr;
                if (m_ptr != null)
                    Module1.AddReference((Countable*)m_ptr);

                GC.KeepAlive(this);
            }
        }

        protected virtual unsafe void Dispose(bool disposing)
        {
            // A second Dispose finds m_ptr already null and does nothing, so the count is released
            // once.
            Reset(null);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Uses the same counting scheme, but gets its pointer from a NativeCountedHandle through
    /// Module1.dtiu.
    /// </summary>
    internal class PlaceStatePointer : IDisposable
    {
        private unsafe PlaceImageState* m_ptr;

        public unsafe PlaceStatePointer(NativeCountedHandle* ptr)
        {
            m_ptr = Module1.dtiu(ptr);
            if (m_ptr != null)
                Module1.AddReference((Countable*)m_ptr);

            GC.KeepAlive(this);
        }

        public unsafe PlaceImageState* op_MemberSelection()
        {
            return m_ptr;
        }

        private unsafe void Reset(PlaceImageState* ptr)
        {
            if (m_ptr != ptr)
            {
                if (m_ptr != null)
                    Module1.Release((Countable*)m_ptr);
                m_ptr = ptr;
                if (m_ptr != null)
                    Module1.AddReference((Countable*)m_ptr);

                GC.KeepAlive(this);
            }
        }

        protected virtual unsafe void Dispose(bool disposing)
        {
            Reset(null);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}

namespace Kernel
{
    /// <summary>
    /// Size = 8 matches the single long field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    public struct NativeCountedHandle
    {
        private long m_handle;

        [SpecialName]
        public static unsafe void CopyFrom(NativeCountedHandle* target, NativeCountedHandle* source)
        {
            // A null target is skipped; source is passed on unchecked.
            if (target != null)
                Module1.dtij(target, source);
        }

        [SpecialName]
        public static unsafe void Release(NativeCountedHandle* handle)
        {
            Module1.dtin(handle);
        }
    }
}
