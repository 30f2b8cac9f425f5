using System;
using System.IO;

namespace Velmelia.Interop.Persona
{
	public partial class LinkedFileWatcher
	{
		////////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>	Adds the file described by fullPath to the watched paths, once, and starts the
		/// 			folder's watcher if it is not running yet. </summary>
		///
		/// <param name="fullPath">	Full pathname of the file. </param>
		////////////////////////////////////////////////////////////////////////////////////////////////////

		public void AddFile(String fullPath)
		{
			try
			{
				m_pathsMutex.WaitOne();
				if (!m_paths.Contains(fullPath))
					m_paths.Add(fullPath);
			}
			finally
			{
				m_pathsMutex.ReleaseMutex();
			}
			if (m_watcher == null)
			{
				m_watcher = new FileSystemWatcher(m_folder);
				m_watcher.EnableRaisingEvents = true;
			}
		}
	}
}
