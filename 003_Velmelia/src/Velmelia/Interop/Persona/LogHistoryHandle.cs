/*
 * Holds at most one counted reference to a native log history view. Assigning a pointer releases
 * the old view and adds a reference to the new one, and disposal drops the held view. op_Implicit
 * reports whether a view is held, and op_MemberSelection and GetReference hand out the raw pointer
 * without changing its count.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Kernel;

#nullable disable

namespace Velmelia.Interop.Persona;

internal class LogHistoryHandle : IDisposable
{
    private unsafe Scripting.LogHistoryView* m_ptr;

    public unsafe Scripting.LogHistoryView* GetReference() => m_ptr;

    [SpecialName]
    public unsafe Scripting.LogHistoryView* op_MemberSelection() => m_ptr;

    [SpecialName]
    public unsafe LogHistoryHandle op_Assign(NativeLongRecord07* ptr)
    {
        Reset(Module1.dhxv(ptr));
        GC.KeepAlive(this);
        return this;
    }

    [SpecialName]
    public unsafe LogHistoryHandle op_Assign(void* ptr)
    {
        Reset(null);
        return this;
    }

    [SpecialName]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool op_Implicit() => m_ptr != null;

    /// <summary>
    /// Comparing first means reassigning the same view leaves its count untouched; otherwise the
    /// old view is released and the new one gains a reference, so going from A to B releases A once
    /// and references B once.
    /// </summary>
    private unsafe void Reset(Scripting.LogHistoryView* ptr)
    {
        Scripting.LogHistoryView* current = m_ptr;
        if (current != ptr)
        {
            if (current != null)
                Module1.Release((Kernel.Countable*)current);
            m_ptr = ptr;
            if (ptr != null)
                Module1.AddReference((Kernel.Countable*)ptr);
            GC.KeepAlive(this);
        }
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Runs the same release whether or not disposing, and does nothing when no view is held.
        Reset(null);
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
