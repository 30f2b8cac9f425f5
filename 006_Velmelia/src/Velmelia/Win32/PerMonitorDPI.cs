using System;
using System.Threading.Tasks;using System.Runtime.ConstrainedExecution;using System.Runtime.InteropServices;using System.Runtime.CompilerServices;using System.Runtime.Serialization;using System.Security.Permissions;using System.Security;using System.Runtime.Versioning;using System.Security.Cryptography;
using System.Runtime.ExceptionServices;

namespace Velmelia.Win32
{
	public partial class PerMonitorDPIHelper
	{
		// Methods
		public static int SetPerMonitorDPIAware()
		{
			int retVal;
			// Any non-negative HRESULT counts as success and maps to 1. Awareness can be set only
			// once per process, so a later call fails and yields 0.
			if( PerMonitorDPIHelperDLL.SetProcessDpiAwareness( PROCESS_DPI_AWARENESS.PROCESS_PER_MONITOR_DPI_AWARE ) >= 0 )
			{
				retVal = 1;
			}
			else
			{
				retVal = 0; 
			}

			return retVal;
		}

		public PerMonitorDPIHelper()
		{
		}

        public static unsafe double GetDpiForWindow(IntPtr hwnd)
		{
            return GetDpiForHwnd((HWND__*)hwnd.ToPointer());
		}
        public static unsafe double GetSystemDPI()
        {
            // Reads LOGPIXELSX of the whole-screen DC, the same value GetGlobalPixelScale divides
            // by 96.
            HDC__* hdc = Module1.GetDC(null);
            int deviceCaps = Module1.GetDeviceCaps(hdc, 0x58);
            Module1.ReleaseDC(null, hdc);
            return deviceCaps;
        }

	}

	internal partial class PerMonitorDPIHelperDLL : IDisposable
	{
        private unsafe HINSTANCE__* m_module;

        private unsafe void FreeModule()
        {
            Module1.FreeLibrary(m_module);
            System.GC.KeepAlive(this);
        }

		/// <summary>
		/// Created on the first call and reused after that.
		/// </summary>
		private static PerMonitorDPIHelperDLL Instance()
		{
			if(s_instance == null)
			{
				s_instance = new PerMonitorDPIHelperDLL();
			}
			return s_instance;
		}

        private unsafe void DisposeModule()
        {
            Module1.FreeLibrary(m_module);
            System.GC.KeepAlive(this);
        }
		[HandleProcessCorruptedStateExceptions]
		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
            if (disposing)
            {
                Module1.FreeLibrary(m_module);
                System.GC.KeepAlive(this);
            }
            else
            {
                FreeModule();
            }
        }
		public unsafe void Dispose()
		{
			this.Dispose(true);
			System.GC.SuppressFinalize((object)this);
            GC.KeepAlive(this);
		}
		static PerMonitorDPIHelperDLL()
		{
            return;
		}
		private static PerMonitorDPIHelperDLL s_instance;
	}

}
