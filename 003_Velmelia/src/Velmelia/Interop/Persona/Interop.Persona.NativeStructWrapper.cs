/*
 * Owns a private heap copy of a native NativeFormatData record. The constructor allocates 8 bytes
 * through Module1.@new and fills them with CopyNativeFormatData from the source, and Get exposes
 * the copy's pointer. Cleanup destroys the record, frees the block and nulls the field, so it runs
 * only once whether reached from Dispose or from the finalizer. Dispose also suppresses
 * finalization.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

using Kernel;


namespace Velmelia.Interop.Persona
{
    /// <summary>
    ///   <para>Wraps a Kernel::NativeFormatData*.</para>
    /// </summary>
    internal class NativeStructWrapper : IDisposable
    {
        protected unsafe Kernel.NativeFormatData* m_native;

        /// <summary>
        ///   <para>Initializes a new instance of the <see cref="NativeStructWrapper" /> class.</para>
        /// </summary>
        /// <param name="source">
        ///   <para>A unmanaged pointer to a <see cref="Kernel.NativeFormatData" />.</para>
        /// </param>
        /// <unmanaged>cctor</unmanaged>
        public unsafe NativeStructWrapper(Kernel.NativeFormatData* source)
        {
            Kernel.NativeFormatData* memory = (Kernel.NativeFormatData*)Module1.@new(8ul);
            // If the allocation returns null, m_native stays null: Get then returns null and
            // Cleanup does nothing.
            m_native = (memory != null) ? Module1.CopyNativeFormatData(memory, source) : null;
        }

        #region Finalizer

        ~NativeStructWrapper()
        {
            Cleanup();
        }

        #endregion

        #region WrapperBase

        private unsafe void Cleanup()
        {
            Kernel.NativeFormatData* native = m_native;
            if (native != null)
            {
                Module1.DestroyNativeFormatData(native);
                Module1.delete((void*) native, 8ul);
            }
            // Clearing the field makes a repeated Dispose, or the finalizer running after Dispose,
            // a no-op.
            m_native = null;
        }

        #endregion

        #region Public Methods
        public unsafe Kernel.NativeFormatData* Get()
        {
            return m_native;
        }
        #endregion
        #region Dispose
        /// <exclude />
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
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
