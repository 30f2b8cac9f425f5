using System;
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
	}
}
