/*
 * Wraps the Win32 clipboard in one shared instance that lists formats, reads data, clears the
 * clipboard, posts delayed-render promises and reports changes. Operations that touch the open
 * clipboard run inside a ClipboardWriteSession. The session opens the clipboard through
 * OpenForWrite when it is not already open, and on dispose it closes it only if it was the one
 * that opened it. Watch hooks a WPF window's message procedure, records the current clipboard
 * sequence number and registers the window as a format listener. WndProc then turns the incoming
 * messages into RenderRequest and Changed events. The shared m_isOpen flag links sessions,
 * OpenForWrite and OpenForRead.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace Velmelia.Win32;

public partial class Clipboard
{
    /// <summary>
    /// Scoped helper for a using block: the constructor opens the clipboard if needed and Dispose
    /// releases it. Code inside the block checks IsOpen before making any native call, so a failed
    /// open turns the block into a no-op.
    /// </summary>
    public class ClipboardWriteSession : IDisposable
    {
        private Clipboard m_clipboard;

        private bool m_bOpened;

        /// <summary>
        /// m_bOpened stays false when the clipboard was already open. A session nested inside
        /// another open therefore never closes the outer one's clipboard.
        /// </summary>
        public ClipboardWriteSession(Clipboard clipboard)
        {
            m_clipboard = clipboard;
            m_bOpened = false;
            Clipboard clipboard2 = m_clipboard;
            if (!clipboard2.m_isOpen)
            {
                m_bOpened = clipboard2.OpenForWrite();
            }
            GC.KeepAlive(this);
        }

        private void Cleanup()
        {
            Release();
        }

        private void Release()
        {
            if (m_bOpened)
            {
                m_clipboard.Close();
            }
            // After this the session holds no clipboard, so IsOpen returns false and a second
            // Release does nothing.
            m_clipboard = null;
        }

        /// <summary>
        /// Reports the clipboard's own m_isOpen flag rather than m_bOpened, so it is true even when
        /// an outer caller did the opening.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsOpen()
        {
            return m_clipboard?.m_isOpen ?? false;
        }

        /// <summary>
        /// Both dispose paths only call Release; the disposing flag is not consulted.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            Release();
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Single shared instance behind Instance; the protected constructor keeps other code from
    /// creating more.
    /// </summary>
    private static readonly Clipboard m_instance = new Clipboard();

    private ClipboardChangedHandler m_changedHandler;

    private ClipboardRenderHandler m_renderRequestHandler;

    /// <summary>
    /// Native helper allocated and stored by OpenForRead.
    /// </summary>
    private unsafe ClipboardHelper* m_pClipboardHelper;

    /// <summary>
    /// Result of the last clipboard-change message: true when the live sequence number still
    /// matched the recorded one.
    /// </summary>
    private bool m_isInternal;

    /// <summary>
    /// Set by Open and returned by IsOpen; separate from m_isOpen, which tracks the native open
    /// state.
    /// </summary>
    private bool m_isUserOpened;

    /// <summary>
    /// True while the native clipboard is open through OpenForWrite or OpenForRead; both return
    /// early when it is already set.
    /// </summary>
    private bool m_isOpen;

    private HwndSource m_hwndSource;

    private int m_viewingCount;

    /// <summary>
    /// Sequence number recorded by Watch; compared against the live number in IsSequenceCurrent and
    /// WndProc.
    /// </summary>
    private uint m_clipboardSequence;

    public static Clipboard Instance => m_instance;

    public bool IsInternal
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get => m_isInternal;
    }

    public bool IsOpen
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get => m_isUserOpened;
    }

    protected Clipboard()
    {
    }

    /// <summary>
    /// The accessors are synchronized on this instance, so concurrent subscribers cannot lose each
    /// other's Delegate.Combine or Remove results.
    /// </summary>
    public event ClipboardChangedHandler Changed
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            m_changedHandler = (ClipboardChangedHandler)Delegate.Combine(m_changedHandler, value);
            GC.KeepAlive(this);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            m_changedHandler = (ClipboardChangedHandler)Delegate.Remove(m_changedHandler, value);
            GC.KeepAlive(this);
        }
    }

    [SpecialName]
    protected void raise_Changed(object value0, ClipboardChangedEventArgs value1)
    {
        // Copying the delegate to a local first means a concurrent unsubscribe cannot null it
        // between the check and the call.
        ClipboardChangedHandler clipboardChangedHandler = m_changedHandler;
        if (clipboardChangedHandler != null)
        {
            clipboardChangedHandler(value0, value1);
        }
    }

    public event ClipboardRenderHandler RenderRequest
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            m_renderRequestHandler = (ClipboardRenderHandler)Delegate.Combine(m_renderRequestHandler, value);
            GC.KeepAlive(this);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            m_renderRequestHandler = (ClipboardRenderHandler)Delegate.Remove(m_renderRequestHandler, value);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Returns the handler's answer, or false when nobody subscribed; WndProc treats false as "no
    /// data to hand over".
    /// </summary>
    [SpecialName]
    [return: MarshalAs(UnmanagedType.U1)]
    protected bool raise_RenderRequest(object value0, ClipboardRenderEventArgs value1)
    {
        ClipboardRenderHandler clipboardRenderHandler = m_renderRequestHandler;
        if (clipboardRenderHandler != null)
        {
            bool result = clipboardRenderHandler(value0, value1);
            GC.KeepAlive(this);
            return result;
        }
        GC.KeepAlive(this);
        return false;
    }

    /// <summary>
    /// Returns false without hooking anything when the window is null or has no handle yet, for
    /// example before it has been shown.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool Watch(Window window)
    {
        WindowInteropHelper interopHelper;
        if (window != null)
        {
            interopHelper = new WindowInteropHelper(window);
        }
        else
        {
            interopHelper = null;
        }
        if (interopHelper != null && interopHelper.Handle != IntPtr.Zero)
        {
            HwndSource source = (m_hwndSource = HwndSource.FromHwnd(interopHelper.Handle));
            source.AddHook(WndProc);
            IntPtr handle = interopHelper.Handle;
            void* intNativeHwnd = handle.ToPointer();
            // The sequence is recorded before the listener is registered, so a change message is
            // compared against the state at the moment watching started. The hook stays attached
            // even if registration fails and false is returned.
            m_clipboardSequence = Module1.GetClipboardSequenceNumber();
            bool result = Module1.AddClipboardFormatListener((HWND__*)intNativeHwnd) != 0;
            GC.KeepAlive(this);
            return result;
        }
        GC.KeepAlive(this);
        return false;
    }

    /// <summary>
    /// Does nothing when Watch never obtained a window source.
    /// </summary>
    public unsafe void Unwatch()
    {
        HwndSource source = m_hwndSource;
        if (source != null)
        {
            IntPtr handle = source.Handle;
            Module1.RemoveClipboardFormatListener((HWND__*)handle.ToPointer());
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Only sets the user-open flag; no native call is made here.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool Open()
    {
        m_isUserOpened = true;
        return true;
    }

    /// <summary>
    /// Empties the clipboard only when the session managed to open it; otherwise the call is
    /// silently skipped.
    /// </summary>
    public void Clear()
    {
        using (ClipboardWriteSession clipboardWriteSession = new ClipboardWriteSession(this))
        {
            if (clipboardWriteSession.IsOpen())
            {
                Module1.EmptyClipboard();
            }
        }
        GC.KeepAlive(this);
    }

    public ClipboardData GetBitmap()
    {
        return GetData(ClipboardFormat.Dib);
    }

    public ClipboardData GetBitmapV5()
    {
        return GetData(ClipboardFormat.DibV5);
    }

    /// <summary>
    /// Win32 enumeration starts with 0, passes each returned id back in to get the next one, and
    /// stops at 0. For ids 1, 13 and 16 the list is [1, 13, 16]. An unopened clipboard gives an
    /// empty list.
    /// </summary>
    public List<int> GetFormats()
    {
        using (ClipboardWriteSession clipboardWriteSession = new ClipboardWriteSession(this))
        {
            List<int> formats = new List<int>();
            if (clipboardWriteSession.IsOpen())
            {
                int format = (int)Module1.EnumClipboardFormats(0u);
                if (format != 0)
                {
                    do
                    {
                        formats.Add(format);
                        format = (int)Module1.EnumClipboardFormats((uint)format);
                    }
                    while (format != 0);
                }
            }
            GC.KeepAlive(this);
            return formats;
        }
    }

    /// <summary>
    /// Linear search over the enumerated ids that returns the first one whose name equals the
    /// argument. It returns 0 both when nothing matches and when the clipboard could not be opened.
    /// </summary>
    public int GetFormat(string name)
    {
        using (ClipboardWriteSession clipboardWriteSession = new ClipboardWriteSession(this))
        {
            if (!clipboardWriteSession.IsOpen())
            {
                return 0;
            }
            int format = (int)Module1.EnumClipboardFormats(0u);
            while (format != 0)
            {
                if (GetFormatName(format) == name)
                {
                    GC.KeepAlive(this);
                    return format;
                }
                format = (int)Module1.EnumClipboardFormats((uint)format);
            }
            return 0;
        }
    }

    public ClipboardData GetData(CustomClipboardFormat format)
    {
        ClipboardData data = GetData(format.Id);
        GC.KeepAlive(this);
        return data;
    }

    /// <summary>
    /// GetFormatId maps the enum value to the numeric id that GetData(uint) and the native calls
    /// expect.
    /// </summary>
    public ClipboardData GetData(ClipboardFormat format)
    {
        ClipboardData data = GetData(GetFormatId(format));
        GC.KeepAlive(this);
        return data;
    }

    /// <summary>
    /// Needs no session: the availability check is made without opening the clipboard.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsFormatAvailable(CustomClipboardFormat format)
    {
        bool result = Module1.IsClipboardFormatAvailable(format.Id) != 0;
        GC.KeepAlive(this);
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsFormatAvailable(ClipboardFormat format)
    {
        bool result = Module1.IsClipboardFormatAvailable(GetFormatId(format)) != 0;
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// Registers the format with a null handle, which under Win32 delayed rendering announces the
    /// format without data. The data is supplied later when WndProc handles message 773. Returns
    /// IntPtr.Zero when the session could not open the clipboard.
    /// </summary>
    public unsafe IntPtr SetPromise(CustomClipboardFormat format)
    {
        IntPtr result;
        using (ClipboardWriteSession clipboardWriteSession = new ClipboardWriteSession(this))
        {
            void* ptr = null;
            if (clipboardWriteSession.IsOpen())
            {
                ptr = Module1.SetClipboardData(format.Id, null);
            }
            result = new IntPtr(ptr);
        }
        GC.KeepAlive(this);
        return result;
    }

    public unsafe IntPtr SetPromise(ClipboardFormat format)
    {
        IntPtr result;
        using (ClipboardWriteSession clipboardWriteSession = new ClipboardWriteSession(this))
        {
            void* ptr = null;
            if (clipboardWriteSession.IsOpen())
            {
                ptr = Module1.SetClipboardData(GetFormatId(format), null);
            }
            result = new IntPtr(ptr);
        }
        GC.KeepAlive(this);
        return result;
    }

    public uint GetSequenceNumber()
    {
        return m_clipboardSequence;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsSequenceCurrent()
    {
        bool result = m_clipboardSequence == Module1.GetClipboardSequenceNumber();
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// True only when the document's number matches the recorded one and the recorded one still
    /// matches the live clipboard. For example, recorded 42, document 42 and live 43 give false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsDocumentSequenceCurrent(uint documentClipboardSequence)
    {
        return m_clipboardSequence == documentClipboardSequence && IsSequenceCurrent();
    }

    /// <summary>
    /// Allocates and initializes the native helper before opening through it. If initialization
    /// throws, the raw memory is deleted and the exception rethrown. A failed allocation passes a
    /// null helper on to ClipboardHelperOpen.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    protected unsafe bool OpenForRead()
    {
        if (!m_isOpen)
        {
            ClipboardHelper* memory = (ClipboardHelper*)Module1.@new(16uL);
            ClipboardHelper* helper;
            try
            {
                if (memory != null)
                {
                    helper = Module1.ClipboardHelperInitialize(memory);
                }
                else
                {
                    helper = null;
                }
            }
            catch
            {
                Module1.delete(memory);
                throw;
            }
            m_pClipboardHelper = helper;
            m_isOpen = Module1.ClipboardHelperOpen(helper);
        }
        GC.KeepAlive(this);
        return m_isOpen;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    protected unsafe bool OpenForWrite()
    {
        if (!m_isOpen)
        {
            // The clipboard is opened on behalf of the application's main window, not the window
            // given to Watch.
            IntPtr handle = new WindowInteropHelper(Application.Current.MainWindow).Handle;
            m_isOpen = Module1.OpenClipboard((HWND__*)handle.ToPointer()) != 0;
        }
        GC.KeepAlive(this);
        return m_isOpen;
    }

    /// <summary>
    /// Returns IntPtr.Zero and never sets handled, so WPF keeps processing every message normally.
    /// </summary>
    private unsafe IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
    {
        // wParam carries the requested format id. Only a subscriber that both returns true and
        // fills Data causes SetClipboardData to be called.
        if (msg == 773)
        {
            ClipboardRenderEventArgs clipboardRenderEventArgs = new ClipboardRenderEventArgs((uint)wParam.ToInt32());
            if (raise_RenderRequest(this, clipboardRenderEventArgs) && clipboardRenderEventArgs.Data != null)
            {
                // Under Win32, once SetClipboardData accepts a handle the system owns it, which is
                // why the handle is taken out of Data before the call.
                void* handle = clipboardRenderEventArgs.Data.TakeHandle();
                Module1.SetClipboardData(clipboardRenderEventArgs.Format, handle);
            }
        }
        else if (msg == 797)
        {
            uint clipboardSequenceNumber = Module1.GetClipboardSequenceNumber();
            // Equal numbers mean the clipboard has not moved past the recorded sequence; the
            // result is kept for IsInternal and passed on to subscribers.
            bool isInternal = m_clipboardSequence == clipboardSequenceNumber;
            m_isInternal = isInternal;
            ClipboardChangedEventArgs e = new ClipboardChangedEventArgs(isInternal);
            ClipboardChangedHandler clipboardChangedHandler = m_changedHandler;
            if (clipboardChangedHandler != null)
            {
                clipboardChangedHandler(this, e);
            }
        }
        GC.KeepAlive(this);
        return IntPtr.Zero;
    }
}
