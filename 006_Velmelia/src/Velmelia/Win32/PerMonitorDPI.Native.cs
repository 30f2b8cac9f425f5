/*
 * Reaches the DPI functions of shcore.dll through GetProcAddress rather than a direct import. Each
 * call looks its entry point up in the module the shared instance loaded, and reports E_NOTIMPL
 * when the library or the function is absent. Callers treat any negative HRESULT as failure and
 * fall back, as GetDpiForHwnd does by returning the system DPI.
 */
using System;

namespace Velmelia.Win32
{
    internal enum PROCESS_DPI_AWARENESS
    {
        /// <summary>
        /// Value 2 is the Windows value, passed unchanged to SetProcessDpiAwareness.
        /// </summary>
        PROCESS_PER_MONITOR_DPI_AWARE = 2
    }

    public partial class PerMonitorDPIHelper
    {
        /// <summary>
        /// Makes MonitorFromWindow return the nearest display even for a window lying off every
        /// screen.
        /// </summary>
        private const uint MONITOR_DEFAULTTONEAREST = 2;

        /// <summary>
        /// The effective DPI of the display nearest the window; where shcore.dll can't tell it, the
        /// DPI of the whole screen.
        /// </summary>
        private static unsafe double GetDpiForHwnd(HWND__* hwnd)
        {
            HMONITOR__* hMonitor = Module1.MonitorFromWindow(hwnd, MONITOR_DEFAULTTONEAREST);
            uint dpiX;
            // An HRESULT of zero or above is success; E_NOTIMPL from a missing library or function
            // falls through to the system DPI.
            if (hMonitor != null && PerMonitorDPIHelperDLL.GetDpiForMonitor(hMonitor, out dpiX) >= 0)
            {
                return dpiX;
            }
            return GetSystemDPI();
        }
    }

    internal partial class PerMonitorDPIHelperDLL
    {
        /// <summary>
        /// Its top bit is set, so the value is negative and every &gt;= 0 success check sees
        /// failure.
        /// </summary>
        private const int E_NOTIMPL = unchecked((int)0x80004001);

        /// <summary>
        /// Private, so the module is loaded only by the instance that Instance hands out.
        /// </summary>
        private unsafe PerMonitorDPIHelperDLL()
        {
            m_module = Module1.LoadLibraryW("shcore.dll");
        }

        ~PerMonitorDPIHelperDLL()
        {
            Dispose(false);
        }

        /// <summary>
        /// SetProcessDpiAwareness of shcore.dll; E_NOTIMPL where Windows has none.
        /// </summary>
        internal static unsafe int SetProcessDpiAwareness(PROCESS_DPI_AWARENESS value)
        {
            PerMonitorDPIHelperDLL instance = Instance();
            if (instance.m_module == null)
            {
                return E_NOTIMPL;
            }
            var setProcessDpiAwareness = (delegate* unmanaged[Stdcall]<int, int>)
                Module1.GetProcAddress(instance.m_module, "SetProcessDpiAwareness");
            if (setProcessDpiAwareness == null)
            {
                return E_NOTIMPL;
            }
            return setProcessDpiAwareness((int)value);
        }

        /// <summary>
        /// The effective horizontal DPI of the display (GetDpiForMonitor of shcore.dll); E_NOTIMPL
        /// where Windows has none.
        /// </summary>
        internal static unsafe int GetDpiForMonitor(HMONITOR__* hMonitor, out uint dpiX)
        {
            // Set first because an out parameter must be assigned on every path; failing calls
            // leave 0.
            dpiX = 0;
            PerMonitorDPIHelperDLL instance = Instance();
            if (instance.m_module == null)
            {
                return E_NOTIMPL;
            }
            var getDpiForMonitor = (delegate* unmanaged[Stdcall]<HMONITOR__*, int, uint*, uint*, int>)
                Module1.GetProcAddress(instance.m_module, "GetDpiForMonitor");
            if (getDpiForMonitor == null)
            {
                return E_NOTIMPL;
            }
            uint x;
            uint y;
            // Type 0 asks for the effective DPI; the vertical value is read but not returned.
            int result = getDpiForMonitor(hMonitor, 0, &x, &y);
            dpiX = x;
            return result;
        }
    }
}
