using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.IO;
using Microsoft.Win32;

namespace Velmelia.Interop.Persona
{
	public partial class MiniDumpWriter
	{
        private string m_pathName;
        private string m_id;

        protected MiniDumpWriter()
        {
			// Dumps go under the application data directory, which is created here if it is
			// absent.
			string exeDir = Application.Current.ApplicationDataDirectory;
			string crashFolder = Persona.MiniDumpWriter.GetCrashReportFolder();
			string dirName = Path.Combine(exeDir, crashFolder);
            if (!Directory.Exists(dirName))
            {
                Directory.CreateDirectory(dirName);
            }

            // A new GUID per instance keeps dump names from clashing; GetID lets the reporter find
            // the file.
            m_id = Guid.NewGuid().ToString();
            m_pathName = Path.Combine(dirName, m_id + ".dmp");
        }

        /// <summary>
        /// Singleton factory functions
        /// </summary>
        public static MiniDumpWriter Instance 
        { 
            get
            {
                // Not locked, so two threads racing here can each create an instance.
                if (m_instance == null)
                {
                    m_instance = new MiniDumpWriter();
                }
                return m_instance;
            }
        }

		/// <summary>
		/// Write a mini dump file.
		/// </summary>
		/// <param name="exceptionPointers">The exception.</param>
		/// <returns>Returns true if successful, otherwise returns false.</returns>
		public unsafe bool Write( _EXCEPTION_POINTERS* exceptionPointers )
		{
			// Typically you do not need that much information for crash dump
			_MINIDUMP_TYPE dump = _MINIDUMP_TYPE.MiniDumpWithThreadInfo;

			return Write(dump, exceptionPointers);
		}
		
        public static string GetCrashReportFolder()
        {
            return "CrashReports";
        }

        public string GetID()
        {
            return m_id;
        }
		private static MiniDumpWriter m_instance = null;

		/// <summary>
		/// MINIDUMP_EXCEPTION_INFORMATION of dbghelp.h, which packs it on four bytes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 4)]
		private struct MinidumpExceptionInformation
		{
			public uint ThreadId;
			public IntPtr ExceptionPointers;
			public int ClientPointers;
		}

		[DllImport("dbghelp.dll", SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		private static extern unsafe bool MiniDumpWriteDump(IntPtr hProcess, uint processId, Microsoft.Win32.SafeHandles.SafeFileHandle hFile, uint dumpType, MinidumpExceptionInformation* exceptionParam, IntPtr userStreamParam, IntPtr callbackParam);

		[DllImport("kernel32.dll")]
		private static extern uint GetCurrentThreadId();

		/// <summary>
		/// Writes a dump of this process, of the kind given, to the file of this writer. The
		/// exception pointers, when given, must belong to the thread that calls, which is the one
		/// handling the exception.
		/// </summary>
		/// <returns>Returns true if the dump was written, otherwise returns false.</returns>
		internal unsafe bool Write(_MINIDUMP_TYPE dumpType, _EXCEPTION_POINTERS* exceptionPointers)
		{
			MinidumpExceptionInformation information;
			information.ThreadId = GetCurrentThreadId();
			information.ExceptionPointers = (IntPtr)exceptionPointers;
			information.ClientPointers = 0;

			try
			{
				using (FileStream file = new FileStream(m_pathName, FileMode.Create, FileAccess.ReadWrite, FileShare.Write))
				using (Process process = Process.GetCurrentProcess())
				{
					return MiniDumpWriteDump(process.Handle, (uint)process.Id, file.SafeFileHandle, (uint)dumpType,
						exceptionPointers != null ? &information : null, IntPtr.Zero, IntPtr.Zero);
				}
			}
			catch (IOException)
			{
				return false;
			}
			catch (UnauthorizedAccessException)
			{
				return false;
			}
		}
	}
}
