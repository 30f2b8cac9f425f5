using System;
using System.Text;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.IO;
using Microsoft.Win32;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona
{
	/// <summary>
	/// This is a singleton class to log exceptions in a thread safe manner.
	/// We can find singletons are easier to use than static class.
	/// </summary>
	public partial class ExceptionLogger
	{
		public ExceptionLogger()
		{
		}

        /// <summary>
        /// Write a mini dump and then send the log.
        /// This will cause the program to be aborted!
        /// </summary>
        /// <param name="exception">The exception to log.</param>
        public static void Log(Exception exception)
        {
            // Get the structured exception
            IntPtr ptr = Marshal.GetExceptionPointers();
            // The exception pointers are only valid while the exception is being handled, so the
            // pointer is passed on at once.
            unsafe
            {
                _EXCEPTION_POINTERS* pExceptionPointers = (_EXCEPTION_POINTERS*)ptr.ToPointer();

                Log(pExceptionPointers);
            }
        }
        /// <summary>
        /// Lock and flag used by the logging path so that only one crash is logged.
        /// </summary>
        private static object syncLog = new object();
        private static bool bLogged = false; // already logged

        /// <summary>
        /// Launches the crash reporter.
        /// </summary>
        private static void RunCrashReport()
        {
            //Use the CrashReport.exe to gather logs from teh program's app data folder.
            Process myProcess = new Process();
            string sApplicationPath = Application.Current.FullPath;
            string sAppVersion = Application.Current.FullVersion;
            string sAppName = Application.Current.Name;
            string sAppDir = Application.Current.ApplicationDataDirectory;

            ISettingsService settings = (ISettingsService)Application.Current.GetService<ISettingsService>();
            Settings.CrashSettings crashsettings = settings.GetSettings< Settings.CrashSettings >();
            Settings.UserInterfaceSettings uisettings = settings.GetSettings< Settings.UserInterfaceSettings >();

            string sServerUrl = crashsettings.CrashServerUrl;
            myProcess.StartInfo.FileName = System.IO.Path.Combine(Application.Current.InstallationDirectory, "CrashReport.exe");
            // Every value is quoted so that spaces or quotes in paths cannot split an argument;
            // each is followed by a space separator.
            myProcess.StartInfo.Arguments = "/apppath=" + QuoteArgument(sApplicationPath) + " ";
            myProcess.StartInfo.Arguments += "/appversion=" + QuoteArgument(sAppVersion) + " ";
            myProcess.StartInfo.Arguments += "/appname=" + QuoteArgument(sAppName) + " ";
            myProcess.StartInfo.Arguments += "/appdir=" + QuoteArgument(sAppDir) + " ";
            myProcess.StartInfo.Arguments += "/server=" + QuoteArgument(sServerUrl) + " ";
            myProcess.StartInfo.Arguments += "/scheme=" + QuoteArgument(uisettings.ActiveScheme) + " ";
            // Compared with true explicitly, so a null IsBeta leaves the flag out.
            if (Application.Current.IsBeta == true)
                myProcess.StartInfo.Arguments += "/beta";
            myProcess.Start();
            // Wait for the process to finish initializing its UI...
            myProcess.WaitForInputIdle();

            // Find the main window of the process.
            IntPtr hwnd = myProcess.MainWindowHandle;
            // Bring the external process to the foreground.
            Win32.User32.SetForegroundWindow( hwnd );
        }

        /// <summary>
        /// Quotes a value so that it is passed as a single command line argument.
        /// </summary>
        private static string QuoteArgument(string value)
        {
            StringBuilder builder = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char ch in value ?? string.Empty)
            {
                if (ch == '\\')
                {
                    backslashes++;
                    continue;
                }
                // Backslashes before a quote are doubled and one more escapes the quote; for
                // example a backslash then a quote becomes three backslashes then a quote.
                builder.Append('\\', ch == '"' ? backslashes * 2 + 1 : backslashes);
                builder.Append(ch);
                backslashes = 0;
            }
            // Trailing backslashes are doubled so the closing quote is not escaped; "C:\dir\"
            // becomes "C:\dir\\".
            builder.Append('\\', backslashes * 2);
            builder.Append('"');
            return builder.ToString();
        }

		// prevent multiple instances
		private static ExceptionLogger instance = null;
		private static object syncRoot = new Object();

		/// <summary>
		/// Writes a mini dump of the exception, launches the crash reporter and then ends the
		/// program. Only the first crash is logged; a second one waiting on the lock finds the
		/// flag set and returns.
		/// </summary>
		/// <param name="exceptionPointers">The exception being handled.</param>
		public static unsafe void Log(_EXCEPTION_POINTERS* exceptionPointers)
		{
			lock (syncLog)
			{
				if (bLogged)
				{
					return;
				}
				bLogged = true;
				try
				{
					MiniDumpWriter.Instance.Write(exceptionPointers);
					RunCrashReport();
				}
				finally
				{
					// The program is in an unknown state, so it ends at once: nothing else runs.
					using (Process process = Process.GetCurrentProcess())
					{
						process.Kill();
					}
				}
			}
		}
	}
}
