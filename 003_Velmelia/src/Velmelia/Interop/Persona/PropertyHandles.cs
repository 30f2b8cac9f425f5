/*
 * Wraps native kernel pointers for property leaves, asset properties and property tree nodes in
 * disposable handle objects. Each handle keeps one raw pointer in m_ptr. Assigning an address
 * resolves it through NativeHelpers and passes the result to Reset. Assigning a null pointer or
 * disposing passes 0 to Reset. The null tests and member access read m_ptr directly.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona
{
    internal partial class PropertyLeafHandle : IDisposable
    {
        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Reset(0L) runs whether disposing is true or false, so both paths hand 0 to Reset.
            this.Reset(0L);
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Suppressing finalization after Dispose(true) keeps a finalizer from running Dispose
            // again, and KeepAlive holds the handle reachable until both calls return.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        [SpecialName]
        public unsafe Kernel.PropertyLeaf* op_MemberSelection()
        {
            // No null check is made here, so IsSet or the implicit test should be true before
            // reading through the returned pointer.
            return this.m_ptr;
        }

        [SpecialName]
        public unsafe PropertyLeafHandle op_Assign(void* nullValue)
        {
            // The argument is never read, so any pointer passed here makes the handle call Reset
            // with 0.
            this.Reset(0L);
            return this;
        }

        [SpecialName]
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool op_Implicit()
        {
            // Same test as IsSet and op_Inequality; IsNull gives the opposite result.
            return this.m_ptr != null;
        }

        public PropertyLeafHandle()
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsNull()
        {
            return this.m_ptr == null;
        }

        [SpecialName]
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool op_Inequality(void* nullValue)
        {
            // nullValue is not compared; the result is true whenever m_ptr is set, whatever
            // pointer is passed.
            return this.m_ptr != null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsSet()
        {
            return this.m_ptr != null;
        }

        [SpecialName]
        public unsafe PropertyLeafHandle op_Assign(Kernel.PropertyLeafAddress* ptr)
        {
            // The address is resolved before Reset takes it, and KeepAlive keeps this handle
            // reachable until Reset has returned.
            this.Reset(NativeHelpers.ResolvePropertyLeaf(ptr));
            GC.KeepAlive(this);
            return this;
        }

        private unsafe Kernel.PropertyLeaf* m_ptr;
    }

    internal partial class AssetsPropertyHandle : IDisposable
    {
        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            this.Reset(0L);
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        public AssetsPropertyHandle()
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsNull()
        {
            return this.m_ptr == null;
        }

        [SpecialName]
        public unsafe AssetsPropertyHandle op_Assign(Kernel.AssetPropertyAddress* ptr)
        {
            // Same resolve-then-Reset path as PropertyLeafHandle, but through
            // ResolveAssetsProperty.
            this.Reset(NativeHelpers.ResolveAssetsProperty(ptr));
            GC.KeepAlive(this);
            return this;
        }

        [SpecialName]
        public unsafe AssetsPropertyHandle op_Assign(void* nullValue)
        {
            this.Reset(0L);
            return this;
        }

        /// <summary>
        /// Unlike the other two handles, this one offers no member access and no non-null test
        /// besides IsNull.
        /// </summary>
        private unsafe AssetsProperty* m_ptr;
    }

    internal partial class PropertyTreeNodeHandle : IDisposable
    {
        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            this.Reset(0L);
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        [SpecialName]
        public unsafe Kernel.PropertyTreeNode* op_MemberSelection()
        {
            return this.m_ptr;
        }

        [SpecialName]
        public unsafe PropertyTreeNodeHandle op_Assign(void* nullValue)
        {
            this.Reset(0L);
            return this;
        }

        [SpecialName]
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool op_Inequality(void* nullValue)
        {
            // As in PropertyLeafHandle, nullValue is ignored and only m_ptr is tested.
            return this.m_ptr != null;
        }

        private unsafe Kernel.PropertyTreeNode* m_ptr;
    }
}
