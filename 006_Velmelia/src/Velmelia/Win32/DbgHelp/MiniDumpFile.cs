/*
 * Holds a dump file's handle, mapping and mapped view, plus a read cursor and module and exception
 * data that are loaded on demand. GetExceptionString loads the exception stream if it is absent,
 * asks FindModule for the nearest module below the exception address, and labels the fault with
 * that module's file name. Close and Dispose release the native resources.
 */
using System.Collections.Generic;
using System.IO;
using System;

namespace Velmelia.Win32.DbgHelp;

public partial class MiniDumpFile : IDisposable
{
    private List<MiniDumpModule>    m_modules;
    private MiniDumpExceptionStream m_exceptionStream;
    private unsafe void*            m_hFile;
    private unsafe void*            m_hMapping;
    private unsafe byte*            m_pFile;
    private uint                    m_pos;
    private uint                    m_length;

    private void ReleaseFile()
    {
        Close();
    }

    public unsafe void Close()
    {
        // Unmaps the view first, then closes the mapping handle, then the file handle; each field
        // is nulled, so a second Close skips it.
        void* ptr = m_pFile;
        if (ptr != null)
        {
            NativeMethods.UnmapViewOfFile(ptr);
            m_pFile = null;
        }
        ptr = m_hMapping;
        if (ptr != null)
        {
            NativeMethods.CloseHandle(ptr);
            m_hMapping = null;
        }
        ptr = m_hFile;
        if (ptr != null)
        {
            NativeMethods.CloseHandle(ptr);
            m_hFile = null;
        }
    }

    public string GetExceptionString()
    {
        if (m_exceptionStream == null)
        {
            ReadExceptionStream();
        }
        MiniDumpExceptionStream exceptionStream = m_exceptionStream;
        if (exceptionStream != null)
        {
            // A missing stream or an empty module name both fall through to "Unknown".
            string text = FindModule(exceptionStream.ExceptionAddress);
            if (text.Length > 0)
            {
                text = Path.GetFileName(text);
                // Keeps only the low 16 bits: address 0x7FF812345678 in foo.dll gives
                // "foo.dll-5678".
                return string.Format("{0}-{1:X}", text, exceptionStream.ExceptionAddress & 0xFFFFu);
            }
        }
        return "Unknown";
    }

    public string FindModule(ulong exceptionAddress)
    {
        // Loads the module list when it is empty.
        if (m_modules.Count == 0)
        {
            ReadModuleList();
        }
        ulong bestBase = 0uL;
        int found = -1;
        int index = 0;
        if (0 < m_modules.Count)
        {
            do
            {
                MiniDumpModule miniDumpModule = m_modules[index];
                // Keeps the highest base strictly below the address, with the first one winning
                // ties: bases 0x1000 and 0x5000 with address 0x6000 pick 0x5000, and a base of 0
                // never matches.
                if (miniDumpModule.BaseOfImage < exceptionAddress && miniDumpModule.BaseOfImage > bestBase)
                {
                    found = index;
                    bestBase = miniDumpModule.BaseOfImage;
                }
                index++;
            }
            while (index < m_modules.Count);
            if (found >= 0 && found < m_modules.Count)
            {
                return m_modules[found].Name;
            }
        }
        return "";
    }

    public string GetString()
    {
        return GetString(m_pos);
    }

    /// <summary>
    /// Returns the old cursor, which can be passed back to Seek to restore it.
    /// </summary>
    public uint Seek(uint pos)
    {
        uint previous = m_pos;
        m_pos = pos;
        return previous;
    }

    protected void Advance(uint offset)
    {
        m_pos += offset;
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            Close();
        }
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }
}
