using System;
using System.Collections.Generic;
using System.Windows;
using System.Runtime.ConstrainedExecution;using System.Runtime.InteropServices;using System.Runtime.CompilerServices;using System.Runtime.Serialization;using System.Security.Permissions;using System.Security;using System.Runtime.Versioning;using System.Security.Cryptography;
using System.Runtime.ExceptionServices;

namespace Velmelia.Win32
{
	public partial class Monitor : IDisposable
	{
		// Fields
		private unsafe HINSTANCE__* m_shcore;
		/// <summary>
		/// Handle of the display this object reports on; every cache below is filled from it.
		/// </summary>
		private unsafe HMONITOR__* m_hMonitor;
		/// <summary>
		/// The pixel and millimetre rectangles are queried on first use and kept for later calls.
		/// </summary>
		private Rect m_rcPix;
		private Rect m_rcMm;

		/// <summary>
		/// A zero width or height means not yet computed, and GetSizeDpi then computes it again.
		/// </summary>
		private Size m_szDpi;

		private float m_fScale;

		// Methods
		private void Destroy()
		{
			ReleaseShcore();
		}

		/// <summary>
		/// Nulling the handle after FreeLibrary means a repeated call frees nothing more, so
		/// Dispose and Destroy can both run it.
		/// </summary>
		private unsafe void ReleaseShcore()
		{
			HINSTANCE__* shcore = m_shcore;
			if (null != shcore)
			{
				Module1.FreeLibrary(shcore);
				m_shcore = null;
			}
		}
		/// <summary>
		/// The cached rectangle is returned as is while Module1.la is false for it; otherwise the
		/// monitor is queried again.
		/// </summary>
		public unsafe System.Windows.Rect GetRectPix()
		{
            if (!Module1.la(m_rcPix))
            {
                System.GC.KeepAlive(this);
                return m_rcPix;
            }
            // Storing the result lets the next call skip the query.
            m_rcPix = GetRectPixForHMonitor(m_hMonitor);
            return m_rcPix;
        }

        public unsafe System.Windows.Size GetSizePix()
        {
            if (!Module1.la(m_rcPix))
            {
                System.Windows.Size size = m_rcPix.Size;
                System.GC.KeepAlive(this);
                return size;
            }
            m_rcPix = GetRectPixForHMonitor(m_hMonitor);
            Size size2 = m_rcPix.Size;
            System.GC.KeepAlive(this);
            return size2;
        }

        public unsafe System.Windows.Rect GetRectMm()
        {
            if (!Module1.la(m_rcMm))
            {
                System.GC.KeepAlive(this);
                return m_rcMm;
            }
            m_rcMm = GetRectMmForHMonitor(m_hMonitor);
            return m_rcMm;
        }

        public unsafe System.Windows.Size GetSizeMm()
        {
            if (!Module1.la(m_rcMm))
            {
                System.Windows.Size size = m_rcMm.Size;
                System.GC.KeepAlive(this);
                return size;
            }
            m_rcMm = GetRectMmForHMonitor(m_hMonitor);
            Size size2 = m_rcMm.Size;
            System.GC.KeepAlive(this);
            return size2;
        }

        public unsafe System.Windows.Size GetSizeDpi()
        {
            if (m_szDpi.Width > 0.0 && m_szDpi.Height > 0.0)
            {
                System.GC.KeepAlive(this);
                return m_szDpi;
            }
            m_szDpi = GetSizeDpiForHMonitor(m_hMonitor);
            return m_szDpi;
        }
        /// <summary>
        /// Fills any rectangle for which Module1.la holds before using it, and stores the result in
        /// m_szDpi as well as returning it.
        /// </summary>
        protected unsafe Size GetSizeDpiForHMonitor(HMONITOR__* hMonitor)
        {
            Size size;

            if (Module1.la(m_rcPix))
            {
                Rect rectPixForHMonitor = GetRectPixForHMonitor(hMonitor);
                m_rcPix = rectPixForHMonitor;
            }
            if (Module1.la(m_rcMm))
            {
                Rect rectMmForHMonitor = GetRectMmForHMonitor(hMonitor);
                m_rcMm = rectMmForHMonitor;
            }
            if (!Module1.la(m_rcPix) && !Module1.la(m_rcMm))
            {
                // Pixels per inch on each axis. For example, 1080 px over 285.75 mm gives 1080 *
                // 25.4 / 285.75 = 96. Axes are computed separately, so width and height may
                // differ.
                double dpiY = (m_rcPix.Height * 25.4) / m_rcMm.Height;
                double dpiX = (m_rcPix.Width * 25.4) / m_rcMm.Width;
                Size size2 = new Size(dpiX, dpiY);
                m_szDpi = size2;
            }
            else
            {
                // Used when Module1.la still holds for either rectangle; both axes then get the
                // same value.
                double dpi = GetWinDpi();
                size = new Size(dpi, dpi);
                m_szDpi = size;
            }
            GC.KeepAlive(this);
            return m_szDpi;
        }

        /// <summary>
        /// A string with no backslash is returned unchanged. Otherwise everything up to and
        /// including the first backslash is dropped before trimming.
        /// </summary>
        protected string ParseDeviceID(string str)
        {
            int index = str.IndexOf('\\');
            if (index >= 0)
            {
                string str2 = str.Remove(0, index + 1);
                index = str2.IndexOf('\\');
                str2 = str2.Remove(index, str2.Length - index);
                System.GC.KeepAlive(this);
                return str2;
            }
            return str;
        }
		/// <summary>
		/// Both paths only release the shcore module, so finalizer and explicit disposal behave
		/// alike.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseShcore();
			}
			else
			{
				ReleaseShcore();
			}
		}

		// Methods
		public unsafe void Dispose()
		{
			this.Dispose(true);
			// After an explicit Dispose there is nothing left for a finalizer to free.
			System.GC.SuppressFinalize((object)this);
            GC.KeepAlive(this);
		}


	}

}
