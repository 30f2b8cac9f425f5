using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

using Kernel;


namespace Velmelia.Interop.Persona
{
    /// <summary>
    ///   <para>Wraps a Kernel::NativeRecord133*.</para>
    /// </summary>
    internal class NativePointerWrapper : IDisposable
    {
        protected unsafe Kernel.NativeRecord133 *m_native;

        /// <summary>
        ///   <para>Initializes a new instance of the <see cref="NativePointerWrapper" /> class.</para>
        /// </summary>
        /// <unmanaged>ctor</unmanaged>
        public NativePointerWrapper()
        {
        }

        #region Finalizer

        ~NativePointerWrapper()
        {
            Cleanup();
        }

        #endregion

        #region WrapperBase

        private unsafe void Cleanup()
        {
            Kernel.NativeRecord133* native = m_native;
            if (native != null)
            {
                Module1.DestroyNativeRecord((Kernel.NativeRecordBase*) native);
                Module1.delete((void*) native, 8ul);
            }
            m_native = null;
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// The pointer is valid only while this wrapper is alive and not disposed. Keep the wrapper
        /// reachable while using it.
        /// </summary>
        public unsafe Kernel.NativeRecord133* Get()
        {
            return m_native;
        }

        /// <summary>
        ///   <para>Determines whether this instance is null.</para>
        /// </summary>
        /// <result>
        ///   <para>A System.Boolean indicating the result.</para>
        /// </result>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsNull()
        {
            return (m_native == null);
        }
        #endregion

        #region Operators
        /// <summary>
        ///   <para>Destroys and re-initializes this instance from the passed in native pointer.</para>
        /// </summary>
        /// <param name="ptr">
        ///   <para>An unmanaged pointer to a <see cref="Kernel.NativeRecord133" />.</para>
        /// </param>
        /// <unmanaged>op_Assign</unmanaged>
        [SpecialName]
        public unsafe void op_Assign(Kernel.NativeRecord133* ptr)
        {
            // Assigning the record already held keeps it. Otherwise the current record is
            // destroyed and freed before the new copy is made.
            if (m_native != null && ptr == m_native)
                return;
            Cleanup();

            // Allocation can return null, in which case m_native ends up null.
            Kernel.NativeRecord133* memory = (Kernel.NativeRecord133*)Module1.@new(8ul);
            try
            {
                m_native = (memory != null) ? Module1.CopyNativeRecord(memory, ptr) : null;
            }
            catch
            {
                // If the copy throws, the new block is freed before rethrowing, so it does not
                // leak.
                Module1.delete((void*) memory, 8ul);
                throw;
            }
        }
        #endregion

        #region Dispose
        /// <exclude />
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // disposing is ignored because only native memory is held, so Dispose and the
            // finalizer do the same cleanup. Cleanup nulls the field, so repeat calls do nothing.
            Cleanup();
        }

        /// <exclude />
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        #endregion
    }
}
