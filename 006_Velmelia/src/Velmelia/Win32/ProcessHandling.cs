using System;
using System.Runtime.InteropServices;

namespace Velmelia.Win32
{
    public class ProcessHandling
    {
        static public unsafe void CloseProcess(int processId, string title)
        {
            HWND__* topWndH;

            // A negative id wraps around. For example, -1 becomes 4294967295.
            uint pid = (uint)processId; // Convert from int to uint.
            topWndH = Velmelia.Win32.Module1.FindTopWindow(pid, title);

            if (topWndH == null)
            {
                // If the window cannot be found, the process has probably finished executing.
                return;
            }

            // PostMessageW returns without waiting, so the process may still be running or may
            // decline to close.
            uint wMsg = 0x0010; // WM_CLOSE.
            ulong wParam = 0; // NULL
            long lParam = 0; // NULL

            Velmelia.Win32.Module1.PostMessageW(topWndH, wMsg, wParam, lParam); // Send close window message.
        }

        [return: MarshalAs(UnmanagedType.U1)]
        static public unsafe bool RestoreProcess(int processId, string title)
        {
            HWND__* topWndH;

            uint pid = (uint)processId; // Convert from int to uint.
            topWndH = Velmelia.Win32.Module1.FindTopWindow(pid, title);

            if (topWndH == null)
            {
                // If the window cannot be found, the process has probably finished executing.
                return false;
            }

            // SW_SHOW followed by SW_RESTORE makes a hidden or minimized window visible at its
            // normal size.
            Velmelia.Win32.Module1.ShowWindow(topWndH, 5); // Wake window.
            Velmelia.Win32.Module1.ShowWindow(topWndH, 9); // Wake window.
            // Windows may refuse a foreground change. The true result only means the window was
            // found.
            Velmelia.Win32.Module1.SetForegroundWindow(topWndH); // Make window show up on top on the Z-Order.

            return true;
        }
    }
}
