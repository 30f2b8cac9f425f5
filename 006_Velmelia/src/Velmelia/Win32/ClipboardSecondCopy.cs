/*
 * Wraps the Win32 clipboard in one shared instance that enumerates formats, reads data, clears it,
 * posts delayed-render promises and raises change events. ClipboardWriteSession brackets each
 * operation that needs the open clipboard, opening it through OpenForWrite and closing it on
 * dispose only if it did the opening. Watch attaches WndProc to a window and records the clipboard
 * sequence number. WndProc answers render requests through the RenderRequest event and reports
 * updates through Changed, comparing the live sequence number with the recorded one.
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
	/// Disposable bracket around one clipboard operation; callers check IsOpen before making native
	/// calls, because opening can fail.
	/// </summary>
	public class ClipboardWriteSession : IDisposable
	{
		private Clipboard m_clipboard;

		private bool m_bOpened;

		/// <summary>
		/// Opens only when the clipboard is not already open, so an inner session leaves the outer
		/// one's open clipboard alone on dispose.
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

		/// <summary>
		/// Closes only what this session opened, then drops the reference so later IsOpen calls
		/// return false.
		/// </summary>
		private void Release()
		{
			if (m_bOpened)
			{
				m_clipboard.Close();
			}
			m_clipboard = null;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsOpen()
		{
			return m_clipboard?.m_isOpen ?? false;
		}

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
	/// Only instance, reached through Instance; the constructor is protected.
	/// </summary>
	private static readonly Clipboard m_instance = new Clipboard();

	private ClipboardChangedHandler m_changedHandler;

	private ClipboardRenderHandler m_renderRequestHandler;

	private unsafe ClipboardHelper* m_pClipboardHelper;

	private bool m_isInternal;

	private bool m_isUserOpened;

	/// <summary>
	/// Native open state shared by sessions, OpenForWrite and OpenForRead.
	/// </summary>
	private bool m_isOpen;

	private HwndSource m_hwndSource;

	private int m_viewingCount;

	/// <summary>
	/// Recorded by Watch and used as the baseline for IsSequenceCurrent and change messages.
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
	/// Accessors lock on this instance while combining or removing handlers.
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

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool Watch(Window window)
	{
		WindowInteropHelper val;
		if (window != null)
		{
			val = new WindowInteropHelper(window);
		}
		else
		{
			val = null;
		}
		// A null window, or one without a native handle yet, yields false and leaves no hook.
		if (val != null && val.Handle != IntPtr.Zero)
		{
			HwndSource val2 = (m_hwndSource = HwndSource.FromHwnd(val.Handle));
			val2.AddHook(WndProc);
			IntPtr handle = val.Handle;
			void* intNativeHwnd = handle.ToPointer();
			m_clipboardSequence = Module1.GetClipboardSequenceNumber();
			bool result = Module1.AddClipboardFormatListener((HWND__*)intNativeHwnd) != 0;
			GC.KeepAlive(this);
			return result;
		}
		GC.KeepAlive(this);
		return false;
	}

	/// <summary>
	/// Unregisters the listener for the window stored by Watch; a no-op when Watch never stored
	/// one.
	/// </summary>
	public unsafe void Unwatch()
	{
		HwndSource val = m_hwndSource;
		if (val != null)
		{
			IntPtr handle = val.Handle;
			Module1.RemoveClipboardFormatListener((HWND__*)handle.ToPointer());
			GC.KeepAlive(this);
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public bool Open()
	{
		m_isUserOpened = true;
		return true;
	}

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
		// Asks GetData(uint) for the fixed format id 8; GetBitmapV5 does the same with 17.
		return GetData(8u);
	}

	public ClipboardData GetBitmapV5()
	{
		return GetData(17u);
	}

	/// <summary>
	/// Walks the native enumeration, where 0 starts the walk and each id returned is fed back in
	/// until 0 comes back. An unopened clipboard returns an empty list.
	/// </summary>
	public List<int> GetFormats()
	{
		using (ClipboardWriteSession clipboardWriteSession = new ClipboardWriteSession(this))
		{
			List<int> val = new List<int>();
			if (clipboardWriteSession.IsOpen())
			{
				int num = (int)Module1.EnumClipboardFormats(0u);
				if (num != 0)
				{
					do
					{
						val.Add(num);
						num = (int)Module1.EnumClipboardFormats((uint)num);
					}
					while (num != 0);
				}
			}
			GC.KeepAlive(this);
			return val;
		}
	}

	/// <summary>
	/// Returns the first enumerated id whose name equals the argument, else 0; 0 also means the
	/// clipboard could not be opened.
	/// </summary>
	public int GetFormat(string name)
	{
		using (ClipboardWriteSession clipboardWriteSession = new ClipboardWriteSession(this))
		{
			if (!clipboardWriteSession.IsOpen())
			{
				return 0;
			}
			int num = (int)Module1.EnumClipboardFormats(0u);
			while (num != 0)
			{
				if (GetFormatName(num) == name)
				{
					GC.KeepAlive(this);
					return num;
				}
				num = (int)Module1.EnumClipboardFormats((uint)num);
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

	public ClipboardData GetData(ClipboardFormat format)
	{
		// Convert.ToUInt32 takes the enum's numeric value, so ClipboardFormat members must equal
		// native format ids. A negative member value would throw OverflowException.
		ClipboardData data = GetData(Convert.ToUInt32(format));
		GC.KeepAlive(this);
		return data;
	}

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
		bool result = Module1.IsClipboardFormatAvailable(Convert.ToUInt32(format)) != 0;
		GC.KeepAlive(this);
		return result;
	}

	/// <summary>
	/// Posts the format with a null handle as a delayed-render promise; the real data comes later
	/// through message 773 in WndProc. Returns IntPtr.Zero when the session failed to open.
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
				ptr = Module1.SetClipboardData(Convert.ToUInt32(format), null);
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

	[return: MarshalAs(UnmanagedType.U1)]
	public bool IsDocumentSequenceCurrent(uint documentClipboardSequence)
	{
		// Both comparisons must hold: the document saw the recorded sequence, and the clipboard
		// has not changed since.
		return m_clipboardSequence == documentClipboardSequence && IsSequenceCurrent();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	protected unsafe bool OpenForRead()
	{
		if (!m_isOpen)
		{
			// Native memory is freed and the exception rethrown if helper initialization throws; a
			// null allocation leaves the helper null.
			ClipboardHelper* ptr = (ClipboardHelper*)Module1.@new(16uL);
			ClipboardHelper* ptr2;
			try
			{
				if (ptr != null)
				{
					ptr2 = Module1.ClipboardHelperInitialize(ptr);
				}
				else
				{
					ptr2 = null;
				}
			}
			catch
			{
				Module1.delete(ptr);
				throw;
			}
			m_pClipboardHelper = ptr2;
			m_isOpen = Module1.ClipboardHelperOpen(ptr2);
		}
		GC.KeepAlive(this);
		return m_isOpen;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	protected unsafe bool OpenForWrite()
	{
		if (!m_isOpen)
		{
			// The main window's handle becomes the open owner, independent of the window passed to
			// Watch.
			IntPtr handle = new WindowInteropHelper(Application.Current.MainWindow).Handle;
			m_isOpen = Module1.OpenClipboard((HWND__*)handle.ToPointer()) != 0;
		}
		GC.KeepAlive(this);
		return m_isOpen;
	}

	private unsafe IntPtr WndProc(nint hwnd, int msg, nint wParam, nint lParam, ref bool handled)
	{
		// The requested format id arrives in wParam; data is written only when a subscriber
		// returns true and supplies Data.
		if (msg == 773)
		{
			ClipboardRenderEventArgs clipboardRenderEventArgs = new ClipboardRenderEventArgs((uint)((IntPtr)wParam).ToInt32());
			if (raise_RenderRequest(this, clipboardRenderEventArgs) && clipboardRenderEventArgs.Data != null)
			{
				void* handle = clipboardRenderEventArgs.Data.TakeHandle();
				Module1.SetClipboardData(clipboardRenderEventArgs.Format, handle);
			}
		}
		else if (msg == 797)
		{
			// IsInternal becomes true when the live number equals the recorded one, and
			// subscribers receive the same flag.
			uint clipboardSequenceNumber = Module1.GetClipboardSequenceNumber();
			bool isInternal = m_clipboardSequence == clipboardSequenceNumber;
			m_isInternal = isInternal;
			ClipboardChangedEventArgs e = new ClipboardChangedEventArgs(isInternal);
			ClipboardChangedHandler clipboardChangedHandler = m_changedHandler;
			if (clipboardChangedHandler != null)
			{
				clipboardChangedHandler(this, e);
			}
		}
		// IntPtr.Zero is returned and handled is left untouched, so the window's normal processing
		// continues.
		GC.KeepAlive(this);
		return IntPtr.Zero;
	}
}
