/*
 * Wraps a pointer to a native UI controller. GetPointer and op_MemberSelection both return it raw,
 * and op_Implicit reports whether one is held. op_Assign with null, Dispose and the __Finalize
 * helper all let it go through Reset.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Wraps a Reference to a UIController class instance.
    /// </summary>
    partial class UIControllerHandle : IDisposable
    {
        private void _DisposeUnmanaged()
        {
            Reset(default);
        }
        private void __Finalize()
        {
            Reset(default);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches call Reset the same way, so explicit disposal and finalization release
            // the controller alike.
            if(disposing)
            {
                Reset(default);
            }
            else
            {
                Reset(default);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        
        public unsafe Affinity.UIController* GetPointer()
        {
            return m_ptr;
        }
        public unsafe Affinity.UIController* op_MemberSelection()
        {
            return m_ptr;
        }

        public unsafe UIControllerHandle op_Assign(void* _nullptr)
        {
            Reset(default);

            // Returning the handle lets an assignment be used inside a larger expression.
            return this;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool op_Implicit()
        {
            return m_ptr != default;
        }
        unsafe private Affinity.UIController * m_ptr;
    }
}
