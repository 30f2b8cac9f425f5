/*
 * Gathers the native entry points the Velmelia.Win32 classes call, with the small helpers built on
 * them. Clipboard read state lives in a ClipboardHelper block taken from the process heap with
 * @new, cleared with ClipboardHelperInitialize, opened with ClipboardHelperOpen and given back
 * with delete, in that order. FindTopWindow walks the top-level windows through an EnumWindows
 * callback, and the monitor entry points and structs serve the monitor and DPI classes. Each
 * handle is passed as a pointer to its own opaque struct type, so handle kinds can't be swapped by
 * mistake.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;

namespace Velmelia.Win32
{
    /// <summary>
    /// The module functions of Velmelia.Win32: the user32, gdi32 and kernel32 entry points its classes
    /// call, the native allocation used for ClipboardHelper, and the few helpers built on them.
    /// </summary>
    internal static unsafe class Module1
    {
        /// <summary>
        /// Callback for EnumWindows: returning nonzero continues the walk, zero stops it.
        /// </summary>
        private delegate int EnumWindowsProc(HWND__* hwnd, IntPtr lParam);

        /// <summary>
        /// True while a cached rectangle has not been filled yet, that is while it has no area.
        /// </summary>
        internal static bool la(Rect rect)
        {
            // Zero or negative width or height counts as unfilled; for example a Rect of 100 by 0
            // gives true, as does Rect.Empty.
            return rect.IsEmpty || rect.Width <= 0.0 || rect.Height <= 0.0;
        }

        /// <summary>
        /// The pointer carries no size, so the caller must keep it and give it back through delete.
        /// </summary>
        internal static void* @new(ulong size)
        {
            return Marshal.AllocHGlobal(new IntPtr((long)size)).ToPointer();
        }

        internal static void delete(void* pointer)
        {
            // A null pointer is ignored, so delete can be called on a helper that was never
            // allocated or was already freed and nulled.
            if (pointer != null)
            {
                Marshal.FreeHGlobal(new IntPtr(pointer));
            }
        }

        /// <summary>
        /// Freshly allocated memory has undefined contents, so both fields are cleared; the same
        /// pointer is returned so allocation and initialization can be chained.
        /// </summary>
        internal static ClipboardHelper* ClipboardHelperInitialize(ClipboardHelper* helper)
        {
            helper->m_hwndOwner = null;
            helper->m_isOpen = 0;
            return helper;
        }

        /// <summary>
        /// Opens the clipboard for reading, owned by no window. A null helper opens nothing.
        /// </summary>
        internal static bool ClipboardHelperOpen(ClipboardHelper* helper)
        {
            if (helper == null)
            {
                return false;
            }
            // Keeps the raw OpenClipboard result, nonzero on success, so the helper records
            // whether it holds the clipboard.
            helper->m_isOpen = OpenClipboard(helper->m_hwndOwner);
            return helper->m_isOpen != 0;
        }

        /// <summary>
        /// The first visible top-level window of the process; when a title is given, the window must
        /// carry exactly that title. Null when there is none.
        /// </summary>
        internal static HWND__* FindTopWindow(uint pid, string title)
        {
            // Written by the callback, which captures this local; it stays null when no window
            // matches.
            HWND__* found = null;
            EnumWindowsProc callback = (hwnd, lParam) =>
            {
                uint windowPid;
                GetWindowThreadProcessId(hwnd, &windowPid);
                // Command 4 of GetWindow is GW_OWNER, so windows that have an owner are skipped,
                // as are hidden windows and those of other processes.
                if (windowPid != pid || IsWindowVisible(hwnd) == 0 || GetWindow(hwnd, 4u) != null)
                {
                    return 1;
                }
                if (!string.IsNullOrEmpty(title))
                {
                    // GetWindowTextW cuts titles longer than 511 characters, so such a window
                    // never matches a longer title.
                    var text = new StringBuilder(512);
                    GetWindowTextW(hwnd, text, text.Capacity);
                    if (text.ToString() != title)
                    {
                        return 1;
                    }
                }
                found = hwnd;
                // Zero ends EnumWindows at the first match, so the first window in the enumeration
                // order wins.
                return 0;
            };
            EnumWindows(callback, IntPtr.Zero);
            // Keeps the delegate reachable until EnumWindows has returned, so the collector can't
            // reclaim it while native code still calls it.
            GC.KeepAlive(callback);
            return found;
        }

        [DllImport("user32.dll")]
        internal static extern uint GetClipboardSequenceNumber();

        /// <summary>
        /// SetLastError lets callers read the Win32 error of a failed call through
        /// Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        internal static extern int AddClipboardFormatListener(HWND__* hwnd);

        [DllImport("user32.dll", SetLastError = true)]
        internal static extern int RemoveClipboardFormatListener(HWND__* hwnd);

        [DllImport("user32.dll", SetLastError = true)]
        internal static extern int OpenClipboard(HWND__* hWndNewOwner);

        [DllImport("user32.dll", SetLastError = true)]
        internal static extern int CloseClipboard();

        [DllImport("user32.dll", SetLastError = true)]
        internal static extern int EmptyClipboard();

        [DllImport("user32.dll", SetLastError = true)]
        internal static extern uint EnumClipboardFormats(uint format);

        [DllImport("user32.dll")]
        internal static extern int IsClipboardFormatAvailable(uint format);

        [DllImport("user32.dll", SetLastError = true)]
        internal static extern void* SetClipboardData(uint uFormat, void* hMem);

        [DllImport("user32.dll", SetLastError = true)]
        internal static extern void* GetClipboardData(uint uFormat);

        [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        internal static extern int GetClipboardFormatNameW(uint format, StringBuilder lpszFormatName, int cchMaxCount);

        [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        internal static extern uint RegisterClipboardFormatW(string lpszFormat);

        [DllImport("user32.dll")]
        internal static extern HDC__* GetDC(HWND__* hWnd);

        [DllImport("user32.dll")]
        internal static extern int ReleaseDC(HWND__* hWnd, HDC__* hDC);

        [DllImport("gdi32.dll")]
        internal static extern int GetDeviceCaps(HDC__* hdc, int index);

        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern int FreeLibrary(HINSTANCE__* hLibModule);

        [DllImport("user32.dll", SetLastError = true)]
        internal static extern int PostMessageW(HWND__* hWnd, uint msg, ulong wParam, long lParam);

        [DllImport("user32.dll")]
        internal static extern int ShowWindow(HWND__* hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        internal static extern int SetForegroundWindow(HWND__* hWnd);

        [DllImport("user32.dll")]
        private static extern int EnumWindows(EnumWindowsProc lpEnumFunc, IntPtr lParam);

        [DllImport("user32.dll")]
        private static extern uint GetWindowThreadProcessId(HWND__* hWnd, uint* lpdwProcessId);

        [DllImport("user32.dll")]
        private static extern int IsWindowVisible(HWND__* hWnd);

        [DllImport("user32.dll")]
        private static extern HWND__* GetWindow(HWND__* hWnd, uint uCmd);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern int GetWindowTextW(HWND__* hWnd, StringBuilder lpString, int nMaxCount);
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        internal static extern HINSTANCE__* LoadLibraryW(string lpLibFileName);

        /// <summary>
        /// Export names are ANSI strings, so GetProcAddress has no wide form and the name is
        /// marshalled as ANSI.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern void* GetProcAddress(HINSTANCE__* hModule, string lpProcName);

        [DllImport("user32.dll")]
        internal static extern HMONITOR__* MonitorFromWindow(HWND__* hwnd, uint dwFlags);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        internal static extern int GetMonitorInfoW(HMONITOR__* hMonitor, MONITORINFOEXW* lpmi);

        /// <summary>
        /// With a null device context and clip rectangle every display is visited, as long as the
        /// callback keeps returning nonzero.
        /// </summary>
        [DllImport("user32.dll")]
        internal static extern int EnumDisplayMonitors(HDC__* hdc, void* lprcClip, MonitorEnumProc lpfnEnum, IntPtr dwData);

        [DllImport("gdi32.dll", CharSet = CharSet.Unicode)]
        internal static extern HDC__* CreateDCW(string pwszDriver, string pwszDevice, string pszPort, void* pdm);

        [DllImport("gdi32.dll")]
        internal static extern int DeleteDC(HDC__* hdc);

        /// <summary>
        /// Must stay referenced for the whole EnumDisplayMonitors call, as UpdateDisplays does with
        /// GC.KeepAlive.
        /// </summary>
        internal delegate int MonitorEnumProc(HMONITOR__* hMonitor, HDC__* hdc, RECT* lprcMonitor, IntPtr dwData);

        [StructLayout(LayoutKind.Sequential)]
        internal struct RECT
        {
            /// <summary>
            /// right and bottom lie just past the area, so width is right - left; a 1920 pixel wide
            /// display at left 0 has right 1920.
            /// </summary>
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct MONITORINFOEXW
        {
            /// <summary>
            /// Must hold the struct's size before GetMonitorInfoW; that size tells Windows to fill
            /// the extended form that includes szDevice.
            /// </summary>
            public int cbSize;
            public RECT rcMonitor;
            public RECT rcWork;
            public uint dwFlags;
            /// <summary>
            /// Inline buffer of 32 characters, the device name length Windows uses, so the struct
            /// holds no references and can be passed by pointer.
            /// </summary>
            public fixed char szDevice[32];
        }
    }
}
