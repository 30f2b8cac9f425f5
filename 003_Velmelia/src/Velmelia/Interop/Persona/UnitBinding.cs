/*
 * Holds at most one counted reference to a native unit range obtained from a range source. Every
 * non-null pointer it stores is AddRef'd. Reset releases the previous pointer before storing and
 * AddRef'ing a new one, so the binding owns one count at a time. Assigning null or disposing drops
 * that count.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Velmelia.Interop.Persona;

internal class UnitBinding : IDisposable
{
    private unsafe Kernel.ReflectedUnitRange* m_ptr;

    public unsafe UnitBinding([In] Kernel.RangeSource* ptr)
    {
        // GetUnitRange may yield null, and only a non-null range is AddRef'd.
        m_ptr = Module1.GetUnitRange(ptr);
        Kernel.ReflectedUnitRange* range = m_ptr;
        bool hasRange = range != null;
        if (hasRange)
        {
            Global.AddRef((Kernel.Countable*)range);
        }
        GC.KeepAlive(this);
    }

    private unsafe void ReleaseOnDispose()
    {
        Reset(null);
    }

    private unsafe void ReleaseOnFinalize()
    {
        Reset(null);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsNull()
    {
        return m_ptr == null;
    }

    [SpecialName]
    public unsafe Kernel.ReflectedUnitRange* op_MemberSelection()
    {
        return m_ptr;
    }

    [SpecialName]
    public unsafe UnitBinding op_Assign([In] Kernel.RangeSource* ptr)
    {
        Reset(Module1.GetUnitRange(ptr));
        GC.KeepAlive(this);
        return this;
    }

    [SpecialName]
    public unsafe UnitBinding op_Assign([In] void* nullPtr)
    {
        Reset(null);
        return this;
    }

    private unsafe void Reset(Kernel.ReflectedUnitRange* ptr)
    {
        Kernel.ReflectedUnitRange* previous = m_ptr;
        // Resetting to the pointer already held does nothing. This leaves the count unchanged
        // instead of releasing and then re-adding the same range.
        bool unchanged = (IntPtr)previous == (IntPtr)ptr;
        if (!unchanged)
        {
            bool hadPrevious = previous != null;
            if (hadPrevious)
            {
                // The old range is released before m_ptr changes, so its count is dropped exactly
                // once.
                Global.Release((Kernel.Countable*)previous);
            }

            m_ptr = ptr;
            bool hasNew = ptr != null;
            if (hasNew)
            {
                Global.AddRef((Kernel.Countable*)ptr);
            }

            GC.KeepAlive(this);
        }
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Reset(null) runs whatever the value of disposing, and calling it again after the pointer
        // is null is a no-op.
        Reset(null);
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
