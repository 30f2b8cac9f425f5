using Velmelia.Interop.Persona.Data;
using System.ComponentModel;

namespace Velmelia.Affinity.UI.Dialogs.Export
{
	/// <summary>
	/// Wraps a FileRec for binding in the conflict list, keeping its position in the original rec
	/// list alongside it.
	/// </summary>
	public class RecExtra : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Shared with the caller's list, so edits through this wrapper change the rec that is
		/// later exported.
		/// </summary>
		public FileRec m_rec;

		private int m_index;

		public int Index
		{
			get
			{
				return m_index;
			}
			set
			{
				// Only raises a change when the value differs, so rebinding the same index causes
				// no refresh.
				if (m_index != value)
				{
					m_index = value;
					NotifyPropertyChanged("Index");
				}
			}
		}

		/// <summary>
		/// True if this file item can be exported
		/// </summary>
		public bool CanExport
		{
			get
			{
				// Must stay in step with the groups the conflicts dialog builds: any
				// must-be-relative, read-only or duplicate rec is excluded.
				return (m_rec.m_ePathResult != PathResult.e_MustBeRealative) && !m_rec.m_bReadOnly && !m_rec.m_bDuplicatePath;
			}
		}

		/// <summary>
		/// True if this item should the exported (user selectable)
		/// If this file item cannot be exported then the value will be ignored. Call CanExport to check
		/// </summary>
		public bool IsExported
		{
			get
			{
				return m_rec.m_bExport;
			}
			set
			{
				// Writes straight into the shared rec and notifies even if the value is unchanged.
				m_rec.m_bExport = value;
				this.NotifyPropertyChanged("IsExported");
			}
		}

		/// <summary>
		/// True if the file item will overwrite a read only item (cannot be exported)
		/// </summary>
		public bool IsReadOnly
		{
			get
			{
				return m_rec.m_bReadOnly;
			}
		}

		/// <summary>
		/// True when the file item will overwrite another in the export list (cannot be exported)
		/// </summary>
		public bool IsDuplicatePath
		{
			get
			{
				return m_rec.m_bDuplicatePath;
			}
		}

		/// <summary>
		/// Returns the path of the file item
		/// </summary>
		public string Path
		{
			get
			{
				return m_rec.m_sPath;
			}
		}

		/// <summary>
		/// Returns the full path of the file item
		/// </summary>
		public string FullPath
		{
			get
			{
				return m_rec.m_sFullPath;
			}
		}

		/// <summary>
		/// Returns the path result of the file. This will indicate if the path if must be made relative etc. 
		/// </summary>
		public PathResult PathResult
		{
			get
			{
				return m_rec.m_ePathResult;
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public RecExtra(FileRec r, int n)
		{
			this.m_rec = r;
			this.m_index = n;
		}

		/// <summary>
		/// Notify the property bound to has been changed
		/// </summary>
		/// <param name="propertyName"></param>
		protected void NotifyPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
