/*
 * Wraps two kinds of native pointer in disposable owners. DocumentHandle3 keeps a counted
 * reference on an Affinity.Document: its constructor adds one reference, Reset moves it from the
 * old pointer to the new one, and disposal releases it. NativeBufferHandle owns a NativeBuffer4
 * outright. Whenever its pointer is replaced or cleared, the old buffer is first destroyed through
 * Module1.DestroyNativeBuffer and then freed through Module1.delete.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona
{
    #region Local structs ////////////////////////////////////////////////////

	unsafe internal class DocumentHandle3 : IDisposable
	{
		Affinity.Document* m_ptr;

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			Reset(null);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Returns the raw pointer without adding a reference, so it should not be relied on after
		/// this handle is reset or disposed unless another reference is held.
		/// </summary>
		public Affinity.Document* op_MemberSelection()
		{
			return m_ptr;
		}

        public DocumentHandle3(Affinity.Document* ptr)
        {
            m_ptr = ptr;

            var current = m_ptr;
            if (current != null)
            {
                Module1.AddReference((Kernel.Countable*)current);
            }

            GC.KeepAlive(this);
        }

        void Reset(Affinity.Document* ptr)
        {
            var old = m_ptr;

            // With equal pointers the swap is skipped; otherwise releasing first could drop the
            // count to zero on the very object being kept.
            if (old != ptr)
            {
                if (old != null)
                {
                    Module1.Release((Kernel.Countable*)old);
                }

                m_ptr = ptr;

                if (ptr != null)
                {
                    Module1.AddReference((Kernel.Countable*)ptr);
                }

                GC.KeepAlive(this);
            }
        }

        public DocumentHandle3 op_Assign(void* ptr)
        {
            Reset(null);

            return this;
        }
    }

    unsafe internal class NativeBufferHandle : IDisposable
    {
        NativeLayouts.NativeBuffer4* m_ptr;

        /// <summary>
        /// Destroys before freeing, then nulls the field so a later Reset or Dispose does not free
        /// the buffer again.
        /// </summary>
        public void Reset()
        {
            NativeLayouts.NativeBuffer4* ptr = m_ptr;
            if (ptr != null)
            {
                Module1.DestroyNativeBuffer(ptr);
                Module1.delete((void*)ptr, 24ul);
            }
            m_ptr = null;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            Reset();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        public NativeBufferHandle()
        {
        }

        public NativeLayouts.NativeBuffer4* GetReference()
        {
            return m_ptr;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsNull()
        {
            return m_ptr == null;
        }

        /// <summary>
        /// Takes ownership of ptr after the old buffer is destroyed and freed; ptr must differ from
        /// the held pointer, since there is no equality check here.
        /// </summary>
        public void Reset(NativeLayouts.NativeBuffer4* ptr)
        {
            NativeLayouts.NativeBuffer4* old = m_ptr;
            if (old != null)
            {
                Module1.DestroyNativeBuffer(old);
                Module1.delete((void*)old, 24ul);
            }
            m_ptr = ptr;
        }
    }

    #endregion
}
