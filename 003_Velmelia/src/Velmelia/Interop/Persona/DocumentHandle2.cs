/*
 * Holds one counted reference to a native script document. op_Assign looks the document up from a
 * DocumentSource and swaps it in through Reset, op_MemberSelection hands the raw pointer to the
 * Helpers calls in ScriptDocument, and Dispose or the finalizer clears it.
 */
using System;
using Affinity;
using System.Runtime.InteropServices;
using Kernel;
using Velmelia.Interop.Persona;

namespace Velmelia.Interop.Persona
{
    internal class DocumentHandle2 : System.IDisposable
    {
        /// <summary>
        /// Null when the handle is empty; while it is not null, this handle accounts for exactly
        /// one AddRef on it.
        /// </summary>
        private unsafe ScriptDocument* m_ptr;

        ~DocumentHandle2()
        {
            Dispose(false);
        }

        private unsafe void Reset(ScriptDocument* ptr)
        {
            ScriptDocument* current = m_ptr;
            // Resetting to the pointer already held changes nothing, so its count is not dropped
            // and raised again. Otherwise the old pointer gets its ReleaseRef before the new one
            // is stored and gets its AddRef.
            if ((nint)current != (nint)ptr)
            {
                if (current != null)
                {
                    Helpers.ReleaseRef((Countable*)(current));
                }
                m_ptr = ptr;
                if (ptr != null)
                {
                    Helpers.AddRef((Countable*)(ptr));
                }
                System.GC.KeepAlive(this);
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool bSkipFinalizer)
        {
            // The flag is not read: the explicit Dispose and the finalizer both clear the pointer
            // the same way.
            Reset(null);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }

        public DocumentHandle2()
        {
        }

        [System.Runtime.CompilerServices.SpecialName]
        public unsafe ScriptDocument* op_MemberSelection()
        {
            return m_ptr;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public unsafe DocumentHandle2 op_Assign(DocumentSource* ptr)
        {
            // If the lookup yields null, Reset releases any held document and leaves the handle
            // empty.
            Reset(Helpers.GetScriptDocument(ptr));
            System.GC.KeepAlive(this);
            return this;
        }
    }
}
