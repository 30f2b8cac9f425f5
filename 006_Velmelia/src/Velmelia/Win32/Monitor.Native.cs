using System;
using System.Windows;

namespace Velmelia.Win32
{
    public partial class Monitor
    {
        private const int HORZSIZE = 4;
        private const int VERTSIZE = 6;
        private const int LOGPIXELSX = 0x58;

        /// <summary>
        /// Reports on the display of the handle; shcore.dll is loaded for its effective DPI and
        /// released on Dispose.
        /// </summary>
        internal unsafe Monitor(HMONITOR__* hMonitor)
        {
            m_hMonitor = hMonitor;
            m_shcore = Module1.LoadLibraryW("shcore.dll");
        }

        ~Monitor()
        {
            Dispose(false);
        }

        /// <summary>
        /// The display's effective DPI over the 96 DPI baseline, computed on first use.
        /// </summary>
        public float GetScale()
        {
            if (m_fScale <= 0.0f)
            {
                m_fScale = (float)(GetWinDpi() / 96.0);
            }
            GC.KeepAlive(this);
            return m_fScale;
        }

        /// <summary>
        /// The display's rectangle in virtual-screen pixels; empty when the handle is not valid.
        /// </summary>
        protected unsafe Rect GetRectPixForHMonitor(HMONITOR__* hMonitor)
        {
            Module1.MONITORINFOEXW info = default;
            info.cbSize = sizeof(Module1.MONITORINFOEXW);
            if (Module1.GetMonitorInfoW(hMonitor, &info) == 0)
            {
                return new Rect(0.0, 0.0, 0.0, 0.0);
            }
            Module1.RECT rc = info.rcMonitor;
            return new Rect(rc.left, rc.top, rc.right - rc.left, rc.bottom - rc.top);
        }

        /// <summary>
        /// The display's physical size in millimetres, as its device context reports it; empty when
        /// it reports none, so GetSizeDpiForHMonitor falls back to the Windows DPI.
        /// </summary>
        protected unsafe Rect GetRectMmForHMonitor(HMONITOR__* hMonitor)
        {
            Module1.MONITORINFOEXW info = default;
            info.cbSize = sizeof(Module1.MONITORINFOEXW);
            if (Module1.GetMonitorInfoW(hMonitor, &info) == 0)
            {
                return new Rect(0.0, 0.0, 0.0, 0.0);
            }
            string device = new string(info.szDevice);
            HDC__* hdc = Module1.CreateDCW(device, device, null, null);
            if (hdc == null)
            {
                return new Rect(0.0, 0.0, 0.0, 0.0);
            }
            int width = Module1.GetDeviceCaps(hdc, HORZSIZE);
            int height = Module1.GetDeviceCaps(hdc, VERTSIZE);
            Module1.DeleteDC(hdc);
            return new Rect(0.0, 0.0, width, height);
        }

        /// <summary>
        /// The effective DPI Windows gives this display (GetDpiForMonitor of shcore.dll); where
        /// shcore.dll has no such function, the DPI of the whole screen.
        /// </summary>
        protected unsafe double GetWinDpi()
        {
            if (m_shcore != null)
            {
                var getDpiForMonitor = (delegate* unmanaged[Stdcall]<HMONITOR__*, int, uint*, uint*, int>)
                    Module1.GetProcAddress(m_shcore, "GetDpiForMonitor");
                if (getDpiForMonitor != null)
                {
                    uint dpiX;
                    uint dpiY;
                    if (getDpiForMonitor(m_hMonitor, 0, &dpiX, &dpiY) >= 0)
                    {
                        GC.KeepAlive(this);
                        return dpiX;
                    }
                }
            }
            HDC__* hdc = Module1.GetDC(null);
            int deviceCaps = Module1.GetDeviceCaps(hdc, LOGPIXELSX);
            Module1.ReleaseDC(null, hdc);
            GC.KeepAlive(this);
            return deviceCaps;
        }
    }
}
