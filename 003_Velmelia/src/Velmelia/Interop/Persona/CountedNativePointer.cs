using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Holds one native node pointer. Every pointer stored in m_ptr, other than null, has been
    /// passed to AddReference, and it is handed to Release when it is replaced or cleared.
    /// </summary>
    internal class CountedNativePointer : IDisposable
    {
        private unsafe Affinity.NativeNode* m_ptr;

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsNull()
        {
            byte result;
            if (this.m_ptr == null)
            {
                result = 1;
            }
            else
            {
                result = 0;
            }
            return result != 0;
        }

        /// <summary>
        /// The node held, as the address that the native entry points take.
        /// </summary>
        public unsafe IntPtr Self
        {
            get { return (IntPtr)this.m_ptr; }
        }

        [SpecialName]
        public unsafe Affinity.NativeNode* op_MemberSelection()
        {
            return this.m_ptr;
        }

        /// <summary>
        /// Turns the source into a node through dhjp, then swaps it in with Reset.
        /// </summary>
        [SpecialName]
        public unsafe CountedNativePointer op_Assign(Kernel.NativeSource2* ptr)
        {
            this.Reset(Module1.dhjp(ptr));
            GC.KeepAlive(this);
            return this;
        }

        /// <summary>
        /// The argument is ignored, so any call clears the pointer.
        /// </summary>
        [SpecialName]
        public unsafe CountedNativePointer op_Assign(void* ptr)
        {
            this.Reset(null);
            return this;
        }

        /// <summary>
        /// Passing the pointer already held changes nothing. This keeps self-assignment from
        /// calling Release on a node that is still in use.
        /// </summary>
        private unsafe void Reset(Affinity.NativeNode* ptr)
        {
            Affinity.NativeNode* current = this.m_ptr;
            if (current != ptr)
            {
                // The old node goes to Release before the new one is stored. Null is skipped on both
                // sides.
                if (current != null)
                {
                    Module1.Release((Kernel.Countable*)current);
                }
                this.m_ptr = ptr;
                if (ptr != null)
                {
                    Module1.AddReference((Kernel.Countable*)ptr);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Both branches clear the pointer, so a disposing flag of false still clears it.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (!disposing)
            {
                this.Reset(null);
                return;
            }
            this.Reset(null);
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The constructor takes its own AddReference on a node obtained from dhjp, just as op_Assign does.
        /// </summary>
        public unsafe CountedNativePointer(Kernel.NativeSource2* ptr)
        {
            this.m_ptr = Module1.dhjp(ptr);
            if (this.m_ptr != null)
            {
                Module1.AddReference((Kernel.Countable*)this.m_ptr);
            }
            GC.KeepAlive(this);
        }
    }
}
