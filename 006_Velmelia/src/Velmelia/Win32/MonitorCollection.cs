using System;
using System.Collections.Generic;
using System.Windows;
using System.Runtime.ConstrainedExecution;using System.Runtime.InteropServices;using System.Runtime.CompilerServices;using System.Runtime.Serialization;using System.Security.Permissions;using System.Security;using System.Runtime.Versioning;using System.Security.Cryptography;

namespace Velmelia.Win32
{
	public partial class MonitorCollection
	{
		/// <summary>
		/// Built once by the static initializer, which enumerates the displays through the
		/// protected constructor.
		/// </summary>
		public static MonitorCollection Instance
		{
			get
			{
				return m_instance;
			}
		}

		// Methods
		public int GetCount()
		{
            int count = m_monitors.Count;
            System.GC.KeepAlive(this);
            return count;
        }

		/// <summary>
		/// Returns the monitor with the largest pixel overlap with rect. An earlier monitor wins a
		/// tie.
		/// </summary>
		public Monitor GetMonitor(Rect rect)
		{
            // This is a way of ensuring some intersection will take place.
            if (rect.Width <= 0) { rect.Width = 1; }
            // A zero or negative size is raised to 1, so a point or line still overlaps the
            // display that contains it.
            if (rect.Height <= 0) { rect.Height = 1; }

            // An empty starting best means a monitor is chosen only when its overlap has positive
            // area.
            Rect bestOverlap = new Rect(0.0, 0.0, 0.0, 0.0);

            int bestIndex = 0;
            int index = 0;
            int count = GetCount();
            if (0 < count)
            {
                do
                {
                    Rect overlap = m_monitors[index].GetRectPix();
                    overlap.Intersect(rect);
                    // Areas are truncated to int. An overlap of 0.5 x 1.5 px counts as 0 and
                    // cannot win.
                    if (((int)(overlap.Height * overlap.Width)) > ((int)(bestOverlap.Height * bestOverlap.Width)))
                    {
                        bestOverlap = overlap;
                        bestIndex = index;
                    }
                    index++;
                }
                while (index < count);
            }
            // When no monitor overlaps, index 0 is returned.
            Monitor monitor = m_monitors[bestIndex];
            System.GC.KeepAlive(this);
            return monitor;
        }

		public Monitor GetMonitor(int nIndex)
		{
            // An out-of-range index gives null instead of throwing.
            if (nIndex >= 0 && nIndex < GetCount())
            {
                Monitor monitor = m_monitors[nIndex];
                System.GC.KeepAlive(this);
                return monitor;
            }
            System.GC.KeepAlive(this);
            return null;
        }

        public float GetMaximumScale()
        {
            float scale;
            // Starting at 0 makes an empty collection report 0.
            float maximum = 0.0f;
            int count = GetCount();
            if (0 < count)
            {
                for (int i = 0; i < count; i = i + 1)
                {
                    scale = m_monitors[i].GetScale();
                    if (scale > maximum)
                    {
                        maximum = scale;
                    }
                }
            }
            System.GC.KeepAlive(this);
            return maximum;
        }

        public float GetMinimumScale()
        {
            float scale;
            float minimum = 0.0f;
            int count = GetCount();
            if (0 < count)
            {
                for (int i = 0; i < count; i = i + 1)
                {
                    scale = m_monitors[i].GetScale();
                    // The first monitor seeds the minimum. With no monitors the result stays 0.
                    if ((i == 0) || (scale < minimum))
                    {
                        minimum = scale;
                    }
                }
            }
            System.GC.KeepAlive(this);
            return minimum;
        }

        // Methods
        public unsafe float GetGlobalPixelScale()
        {
            HDC__* hdc = Module1.GetDC(null);
            // LOGPIXELSX of the screen DC, divided by the 96 DPI baseline. For example, 144 gives
            // 1.5.
            int deviceCaps = Module1.GetDeviceCaps(hdc, 0x58);
            Module1.GetDeviceCaps(hdc, 90);
            Module1.ReleaseDC(null, hdc);
            System.GC.KeepAlive(this);
            return (((float)((int)deviceCaps)) / 96f);
        }
        protected MonitorCollection()
        {
            UpdateDisplays();
        }

        protected List<Monitor> m_monitors;
        protected static readonly MonitorCollection m_instance = new MonitorCollection();
	}

}
