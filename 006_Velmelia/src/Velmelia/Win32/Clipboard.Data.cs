using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Velmelia.Win32;

public partial class Clipboard
{
    /// <summary>
    /// Closes the system clipboard if this instance holds it, frees the read helper and clears the
    /// Open flag. Returns false only when the system clipboard refused to close.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool Close()
    {
        bool result = true;
        if (m_isOpen)
        {
            result = Module1.CloseClipboard() != 0;
            m_isOpen = false;
        }
        if (m_pClipboardHelper != null)
        {
            Module1.delete(m_pClipboardHelper);
            m_pClipboardHelper = null;
        }
        m_isUserOpened = false;
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// The data of the format, read with the clipboard opened for reading; the clipboard stays open
    /// until Close, because the handle belongs to it. Null when it can't be opened or holds no such
    /// data.
    /// </summary>
    public unsafe ClipboardData GetData(uint format)
    {
        if (!OpenForRead())
        {
            return null;
        }
        void* handle = Module1.GetClipboardData(format);
        GC.KeepAlive(this);
        return handle == null ? null : new ClipboardData(handle);
    }

    /// <summary>
    /// The registered name of a format; null for the standard formats, which have none.
    /// </summary>
    public string GetFormatName(int format)
    {
        var name = new StringBuilder(256);
        int length = Module1.GetClipboardFormatNameW((uint)format, name, name.Capacity);
        GC.KeepAlive(this);
        return length > 0 ? name.ToString(0, length) : null;
    }

    /// <summary>
    /// The Windows id of a standard format; for Html, the id Windows registered for "HTML Format".
    /// </summary>
    private static uint GetFormatId(ClipboardFormat format)
    {
        if (format == ClipboardFormat.Html)
        {
            return Module1.RegisterClipboardFormatW("HTML Format");
        }
        return (uint)format;
    }
}
