/*
 * Holds the chosen master, the page count and its maximum for deleting master pages, and passes
 * the master and count on in Commit. The constructor sets the starting values to 1 before
 * Initialise runs. If Initialise throws, Dispose(true) runs before the exception leaves the
 * constructor. Changing MasterIndex calls Update before listeners hear of the change, so whatever
 * Update refreshes is current when they react.
 */
using System;
using System.Collections.ObjectModel;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Data
{
	public abstract partial class DeleteMasterPagesDataSource : DataSource
	{
		#region Built in properties


		private System.Collections.ObjectModel.Collection<string> m_masterPages;
		
		private int m_masterIndex;

		private System.Collections.ObjectModel.ObservableCollection<SpreadThumbnailInfo> m_pMasterSpreads;
		
		private int m_pageCount;
		
		private int m_maxPageCount;

		public DeleteMasterPagesDataSource(Velmelia.Interop.Persona.Services.IServiceProvider provider) : base(provider)
		{
			// Set before Initialise, so Initialise reads 1 rather than the default zero for these
			// three values.
			m_masterIndex = 1;
			m_pageCount = 1;
			m_maxPageCount = 1;

			bool success = false;
			try
			{
				Initialise();
				success = true;
			}
			finally
			{
				if (!success)
					Dispose(true);
			}
		}

		public virtual Collection<string> MasterPages
		{
			get { return m_masterPages; }
			set {
				if (m_masterPages != value)
				{
					m_masterPages = value;
					OnPropertyChanged(nameof(MasterPages));
				}
			}
		}

		public virtual ObservableCollection<SpreadThumbnailInfo> MasterSpreads
		{
			get { return m_pMasterSpreads; }
			set { m_pMasterSpreads = value; }
		}

		public virtual int MasterIndex
		{
			get { return m_masterIndex; }
			set {
				if (m_masterIndex != value)
				{
					m_masterIndex = value;
					// Runs before OnPropertyChanged; swapping the two would notify bindings before
					// Update has run.
					OnMasterIndexChanged();
					OnPropertyChanged(nameof(MasterIndex));
				}
			}
		}

		private void OnMasterIndexChanged()
		{

			Update();
		}

		public virtual int PageCount
		{
			get { return m_pageCount; }
			set {
				// The static object.Equals boxes both ints and compares their values, so this
				// gives the same result as a plain != test.
				if (!Equals(m_pageCount, value))
				{
					m_pageCount = value;
					OnPropertyChanged(nameof(PageCount));
				}
			}
		}

		public virtual int MaxPageCount
		{
			get { return m_maxPageCount; }
			set {
				if (!Equals(m_maxPageCount, value))
				{
					m_maxPageCount = value;
					OnPropertyChanged(nameof(MaxPageCount));
				}
			}
		}



        #endregion

        #region Method stubs and trampolines


		protected abstract SpreadThumbnailInfo CreateViewModel();

		protected abstract SpreadThumbnailInfo GetViewModel(int index);

		/// <summary>
		/// Deletes the pages of the master chosen.
		/// </summary>
		public void Commit()
		{
			Commit(MasterIndex, PageCount);
		}

        #endregion


    }

}
