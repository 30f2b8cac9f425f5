/*
 * Holds one counted reference to a native ScriptRunner, which ScriptDocument treats as a run in
 * progress. The handle is filled from a NativeLongRecord16 through op_Assign and emptied by the
 * void* op_Assign, by Dispose or by the finalizer. IsNull and op_Implicit are opposite answers to
 * whether a pointer is held.
 */
using System;
using Scripting;
using System.Runtime.InteropServices;
using Kernel;
using Velmelia.Interop.Persona;

namespace Velmelia.Interop.Persona
{
    internal class ScriptRunnerHandle : System.IDisposable
    {
        /// <summary>
        /// Null means no run is in progress; ScriptDocument.CanRun returns IsNull() directly.
        /// </summary>
        private unsafe ScriptRunner* m_ptr;

        ~ScriptRunnerHandle()
        {
            Dispose(false);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsNull()
        {
            int __ret;
            if (m_ptr == null)
            {
                __ret = 1;
            }
            else
            {
                __ret = 0;
            }

            return ((byte)__ret != 0);
        }

        private unsafe void Reset(ScriptRunner* ptr)
        {
            ScriptRunner* current = m_ptr;
            // The same pointer skips both the release and the add; otherwise the old runner is
            // released before the new one is referenced, so each held pointer carries one
            // reference.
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
            // The flag is ignored; the finalizer path releases the runner just as Dispose does.
            Reset(null);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }

        public ScriptRunnerHandle()
        {
        }

        [System.Runtime.CompilerServices.SpecialName]
        public unsafe ScriptRunner* op_MemberSelection()
        {
            return m_ptr;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public unsafe ScriptRunnerHandle op_Assign(NativeLongRecord16* ptr)
        {
            // When GetScriptRunner returns null, Reset releases any held runner, so CanRun turns
            // true.
            Reset(Helpers.GetScriptRunner(ptr));
            System.GC.KeepAlive(this);
            return this;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public unsafe ScriptRunnerHandle op_Assign(void* ptr)
        {
            // The argument is unused; OnScriptEnded calls this with null when a run finishes.
            Reset(null);
            return this;
        }

        [System.Runtime.CompilerServices.SpecialName]
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool op_Implicit()
        {
            // True when a runner is held, for example while a script runs, so Stop only forwards
            // when there is a run to stop.
            byte __ret;
            if (m_ptr != null)
            {
                __ret = 1;
            }
            else
            {
                __ret = 0;
            }

            return (__ret != 0);
        }
    }
}
