/*
 * Owns one native pointer and frees it through Module1.dfou followed by Module1.delete whenever it
 * is replaced, reset or disposed. The pointer constructor refuses null, while the parameterless
 * one starts empty.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona
{
    internal unsafe class NativePointer:IDisposable
    {
        private unsafe Kernel.NativeObject2* m_ptr;
        public unsafe Kernel.NativeObject2* GetReference()
        {
            return m_ptr;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsNull()
        {
            return m_ptr==null;
        }
        /// <summary>
        /// Frees the currently held object before taking ptr, which may be null.
        /// </summary>
        public unsafe void Reset(Kernel.NativeObject2* ptr)
        {
            Kernel.NativeObject2* _this=m_ptr;
            if(_this!=null)
            {
                Module1.dfou((Kernel.SizedRecord116*)_this);
                Module1.delete((void*)(_this), 8);
            }
            m_ptr = ptr;
        }
        public unsafe void Reset()
        {
            Kernel.NativeObject2* _this=m_ptr;
            if(_this!=null)
            {
                Module1.dfou((Kernel.SizedRecord116*)_this);
                Module1.delete((void*)(_this), 8);
            }
            m_ptr = null;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public unsafe NativePointer op_Assign(void* value)
        {
            Reset();
            return this;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both paths release the native object.
            if(disposing)
            {
                Reset();
            }else
            {
                Reset();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed once the native object has been released.
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
        public unsafe NativePointer(Kernel.NativeObject2* ptr)
        {
            m_ptr=ptr;
            // The field is assigned before the check, so a null argument throws
            // ArgumentNullException with the field already null.
            if(ptr==null)
            {
                throw new System.ArgumentNullException("ptr");
            }
        }
        public NativePointer()
        {
        }
    }
}
