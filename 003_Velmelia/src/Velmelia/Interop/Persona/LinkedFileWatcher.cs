using System;
using System.Collections.Generic;
using System.Linq;
using Velmelia.Interop;
using Velmelia.Interop.Persona;
using System.Windows.Interop;
using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.Services;
using System.IO;
using System.Threading;

namespace Velmelia.Interop.Persona
{
	public partial class LinkedFileWatcher
	{
		////////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>	The System.IO.FileSystemWatcher watching this folder. </summary>
		////////////////////////////////////////////////////////////////////////////////////////////////////

		protected FileSystemWatcher m_watcher;

		////////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>	The folder that m_watcher is watching. </summary>
		////////////////////////////////////////////////////////////////////////////////////////////////////

		protected String m_folder;

		////////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>	Parent document. </summary>
		////////////////////////////////////////////////////////////////////////////////////////////////////

		protected Document m_document;

		////////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>	Paths being watched. </summary>
		////////////////////////////////////////////////////////////////////////////////////////////////////

		protected List<String> m_paths;

		////////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>	Mutex protecting m_paths. </summary>
		////////////////////////////////////////////////////////////////////////////////////////////////////

		protected Mutex m_pathsMutex = new Mutex();

		////////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>	Constructor. </summary>
		///
		/// <param name="folder">   Full pathname of the folder. </param>
		/// <param name="document"> The document. </param>
		////////////////////////////////////////////////////////////////////////////////////////////////////

		public LinkedFileWatcher(String folder, Document document) // Constructor
		{
			// Starts with no watched paths and no watcher; m_watcher stays null until set
			// elsewhere, so Close on a fresh instance does nothing.
			m_paths = new List<String>();
			m_folder = folder;
			m_document = document;
		}

		////////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>	Removes the file described by fullPath. </summary>
		///
		/// <param name="fullPath">	Full pathname of the full file. </param>
		///
		/// <returns>	True if no paths remain and the watcher was closed, false if not </returns>
		////////////////////////////////////////////////////////////////////////////////////////////////////

		[return: MarshalAs(UnmanagedType.U1)]
		public bool RemoveFile(String fullPath)
		{
			try
			{
				m_pathsMutex.WaitOne();
				// Removing a path that is not in the list leaves the list unchanged, so the count
				// check below still runs and can close an already empty watcher.
				m_paths.Remove(fullPath);
			}
			finally
			{
				m_pathsMutex.ReleaseMutex();
			}
			// Count is read after the mutex is released, so another thread may add or remove a
			// path between the removal and this check.
			if (m_paths.Count == 0)
			{
				// Closing when the last path goes means the caller should drop this watcher once
				// true is returned.
				Close();
				return true;
			}
			else
				return false;
		}

		////////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>	Filters the paths described by paths, removing watched paths that are not in paths, and
		/// 			re-adding watched paths in this folder that are, taking them out of paths. </summary>
		///
		/// <param name="paths">	[in,out] The paths. </param>
		///
		/// <returns>	True if this object needs to be deleted </returns>
		////////////////////////////////////////////////////////////////////////////////////////////////////

		[return: MarshalAs(UnmanagedType.U1)]
		public bool FilterPaths(ref List<String> paths)
		{
			List<String> toBeAdded = new List<string>();
			List<String> additional = new List<string>();
			try
			{
				m_pathsMutex.WaitOne();
				// Only the classification happens under the mutex; AddFile and RemoveFile run
				// after release because RemoveFile takes the same mutex again.
				foreach (String path in m_paths)
					if (paths.Contains(path))
					{
						// Compares against the folder given to the constructor, not any path
						// string taken from the watcher.
						String folder = m_folder;	//must not be string from watcher....
						// A watched path found in the caller's list is kept here only if it sits
						// directly in this folder; one in a subfolder is neither re-added nor
						// removed.
						if (System.IO.Path.GetDirectoryName(path) == folder)
							additional.Add(path);
					}
					else
						toBeAdded.Add(path);
			}
			finally
			{
				m_pathsMutex.ReleaseMutex();
			}
			foreach (String path in additional)
			{
				AddFile(path);
				// Taking the path out of the caller's list tells the caller this folder already
				// covers it.
				paths.Remove(path);
			}
			// Watched paths the caller no longer lists are dropped, and the last one closes the
			// watcher.
			foreach (String path in toBeAdded)
				RemoveFile(path);

			bool needsDelete = m_paths.Count == 0 ? true : false;
			GC.KeepAlive(this);
			return needsDelete;
		}

		////////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>	Closes this object. </summary>
		////////////////////////////////////////////////////////////////////////////////////////////////////

		public void Close()
		{
			if (m_watcher != null)
			{
				// Events are switched off before the reference is cleared so no further change
				// notifications arrive for this folder.
				m_watcher.EnableRaisingEvents = false;
				m_watcher = null;
			}
		}
	}
}
