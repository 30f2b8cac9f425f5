/*
 * Wraps a pointer to a native exception-stream block and frees it with NativeMethods.delete; the
 * public Dispose takes the disposing path and then suppresses finalization.
 */
using System;
using System.Runtime.ExceptionServices;

namespace Velmelia.Win32.DbgHelp;

public class MiniDumpExceptionStream : IDisposable
{
    protected unsafe MINIDUMP_EXCEPTION_STREAM* m_pExceptionStream;

    private unsafe void ReleaseExceptionStream()
    {
        NativeMethods.delete(m_pExceptionStream);
    }

    private unsafe void FinalizeExceptionStream()
    {
        NativeMethods.delete(m_pExceptionStream);
    }

    [HandleProcessCorruptedStateExceptions]
    protected unsafe virtual void Dispose(bool disposing)
    {
        // Both branches free the same pointer; the flag only chooses between a direct delete and
        // FinalizeExceptionStream.
        if (disposing)
        {
            NativeMethods.delete(m_pExceptionStream);
            return;
        }
        FinalizeExceptionStream();
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }
}
