/*
 * Wraps a pointer to a native module record, exposes its base address, and frees the record with
 * NativeMethods.delete on either Dispose path.
 */
using System;
using System.Runtime.ExceptionServices;

namespace Velmelia.Win32.DbgHelp;

public class MiniDumpModule : IDisposable
{
    protected MiniDumpFile  m_pFile;
    protected unsafe _MINIDUMP_MODULE* m_pModule;

    public unsafe ulong BaseOfImage
    {
        get
        {
            _MINIDUMP_MODULE* pModule = m_pModule;
            if (pModule != null)
            {
                // Reads the record's first eight bytes as the base address; a null record reports
                // 0, which FindModule never selects.
                return (ulong)(*(long*)pModule);
            }
            return 0uL;
        }
    }

    private unsafe void ReleaseModule()
    {
        NativeMethods.delete(m_pModule);
    }

    private unsafe void FinalizeModule()
    {
        NativeMethods.delete(m_pModule);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            ReleaseModule();
            return;
        }
        FinalizeModule();
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }
}
