/*
 * Presents a native log history as an observable list of LogConsoleRow items for a console page.
 * The constructor creates an empty handle and row list before calling AttachHistory.
 * OnHistoryChanged then mirrors native changes by dropping rows from the top and appending the
 * newest buffer entries. Clear and SnapshotExport act only while a history is held. Disposal
 * releases the history before the base class and the handle are disposed.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;

#nullable disable

namespace Velmelia.Interop.Persona.Data;

public partial class LogConsolePageDataSource : PageDataSource
{
    /// <summary>
    /// Counted reference to the native history; each method that uses its pointer checks it first,
    /// because it is empty before attaching and after release.
    /// </summary>
    private readonly LogHistoryHandle m_history;
    private ObservableCollection<LogConsoleRow> m_rows;

    public virtual ObservableCollection<LogConsoleRow> Rows => m_rows;

    /// <summary>
    /// Starts with no rows; the rows follow the engine's log history once it is attached.
    /// </summary>
    public LogConsolePageDataSource()
    {
        this.m_history = new LogHistoryHandle();
        this.m_rows = new ObservableCollection<LogConsoleRow>();
        this.AttachHistory();
    }

    public unsafe void Clear()
    {
        unsafe
        {
            if (this.m_history.op_Implicit())
                Module1.dhxy(this.m_history.op_MemberSelection());
        }
        GC.KeepAlive(this);
    }

    public unsafe LogConsoleExportSnapshot SnapshotExport()
    {
        unsafe
        {
            if (!this.m_history.op_Implicit())
            {
                GC.KeepAlive(this);
                // With no history held, the result is null, so callers must check it.
                return (LogConsoleExportSnapshot)null;
            }
            LogConsoleExportSnapshot consoleExportSnapshot = new LogConsoleExportSnapshot(this.m_history.GetReference());
            GC.KeepAlive(this);
            return consoleExportSnapshot;
        }
    }

    internal unsafe void OnHistoryChanged(int removedFromTop, int appended)
    {
        unsafe
        {
            if (!this.m_history.op_Implicit())
                return;
            ObservableCollection<LogConsoleRow> rows = this.m_rows;
            if (rows == null)
                return;
            // When more than 256 rows are removed, the list is rebuilt and swapped in with a
            // single Rows change notice instead of that many per-row removals.
            if (removedFromTop > 256)
            {
                ObservableCollection<LogConsoleRow> newRows = new ObservableCollection<LogConsoleRow>();
                var oldRows = this.m_rows;
                int count = oldRows.Count;
                // Keeps rows from index removedFromTop onward; if removedFromTop is at least the
                // row count, nothing is kept.
                for (int index = removedFromTop; index < count; ++index)
                    newRows.Add(oldRows[index]);
                NativeLayouts.MslBufferHandle* reference = Module1.dhxw(this.m_history.op_MemberSelection());
                uint bufferCount = Module1.dhxn(reference);
                // The appended entries are the last ones in the buffer. For example, bufferCount
                // 1000 and appended 3 give indices 997 to 999, while appended 0 fails the test
                // below and adds nothing.
                int firstAppended = (int)bufferCount - appended;
                if (firstAppended < (int)bufferCount)
                {
                    ulong entryIndex = (ulong)firstAppended;
                    ulong remaining = (ulong)((int)bufferCount - firstAppended);
                    while (true)
                    {
                        newRows.Add(new LogConsoleRow(Module1.dhxm(reference, entryIndex)));
                        ++entryIndex;
                        ulong left = remaining - 1UL;
                        if (left > 0UL)
                            remaining = left;
                        else
                            break;
                    }
                }
                this.m_rows = newRows;
                OnPropertyChanged(nameof(Rows));
            }
            else
            {
                // Each pass removes index 0, so removedFromTop must not exceed the current row
                // count.
                if (0 < removedFromTop)
                {
                    int toRemove = removedFromTop;
                    do
                        this.m_rows.RemoveAt(0);
                    while ((uint)--toRemove > 0U);
                }
                if (appended > 0)
                {
                    NativeLayouts.MslBufferHandle* reference = Module1.dhxw(this.m_history.op_MemberSelection());
                    uint bufferCount = Module1.dhxn(reference);
                    // Same tail range as the rebuild branch; the loop runs bufferCount minus
                    // firstAppended times, which equals appended.
                    int firstAppended = (int)bufferCount - (int)appended;
                    if (firstAppended < (int)bufferCount)
                    {
                        ulong entryIndex = (ulong)firstAppended;
                        ulong remaining = (ulong)((int)bufferCount - firstAppended);
                        do
                        {
                            this.m_rows.Add(new LogConsoleRow(Module1.dhxm(reference, entryIndex)));
                            ++entryIndex;
                        }
                        while ((uint)--remaining > 0U);
                    }
                }
                GC.KeepAlive(this);
            }
        }
    }

    private unsafe void ReleaseHistory()
    {
        unsafe
        {
            if (!this.m_history.op_Implicit())
                return;
            // Passes the view to Module1.dhxz, then clears the handle so its reference is released
            // and later calls see no history.
            Module1.dhxz(this.m_history.op_MemberSelection());
            this.m_history.op_Assign((void*)null);
        }
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Both paths release the history first; the finally blocks make sure the base class, and
        // when disposing also the handle, are disposed even if an earlier step throws.
        if (!disposing)
            try
            {
                this.ReleaseHistory();
            }
            finally
            {
                base.Dispose(false);
            }
        else
        {
            try
            {
                this.ReleaseHistory();
            }
            finally
            {
                try
                {
                    base.Dispose(true);
                }
                finally
                {
                    this.m_history.Dispose();
                }
            }
        }
    }
}
