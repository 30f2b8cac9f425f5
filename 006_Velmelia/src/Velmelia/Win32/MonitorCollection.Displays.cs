using System;
using System.Collections.Generic;

namespace Velmelia.Win32
{
    public partial class MonitorCollection
    {
        /// <summary>
        /// Lists the attached displays again, in the order Windows enumerates them; the monitors of
        /// the previous list are disposed.
        /// </summary>
        public unsafe void UpdateDisplays()
        {
            if (m_monitors != null)
            {
                foreach (Monitor monitor in m_monitors)
                {
                    monitor.Dispose();
                }
            }
            var monitors = new List<Monitor>();
            Module1.MonitorEnumProc callback = (hMonitor, hdc, lprcMonitor, dwData) =>
            {
                monitors.Add(new Monitor(hMonitor));
                return 1;
            };
            Module1.EnumDisplayMonitors(null, null, callback, IntPtr.Zero);
            GC.KeepAlive(callback);
            m_monitors = monitors;
        }
    }
}
