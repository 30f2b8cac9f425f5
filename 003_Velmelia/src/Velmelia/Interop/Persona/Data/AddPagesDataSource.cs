/*
 * Holds the settings of an add-pages step as bindable properties and passes them on in one call.
 * Each setter except MasterSpreads stores the value and raises a property-changed notification
 * only when the value differs, so writing the same value again stays silent. Commit gathers the
 * current insert position, page count, master index and before flag and hands them to the
 * four-argument Commit overload. Subclasses supply the thumbnail view models.
 */
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Data
{
	public abstract partial class AddPagesDataSource : DataSourceWithTool
	{
		protected AddPagesDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
			: base(serviceProvider)
		{
		}

		#region Built in properties



		private int m_insertIndex;
	
		private int m_pageCount;

		private bool m_addBefore;

		private int m_maxPageCount;

		private System.Collections.ObjectModel.Collection<string> m_masterPages;

		private int m_masterIndex;

		private System.Collections.ObjectModel.ObservableCollection<SpreadThumbnailInfo> m_pMasterSpreads;

		public virtual int InsertIndex
		{
			get { return m_insertIndex; }
			set {
				if (m_insertIndex != value)
				{
					m_insertIndex = value;
					OnPropertyChanged(nameof(InsertIndex));
				}
			}
		}

		public virtual int PageCount
		{
			get { return m_pageCount; }
			set {
				if (m_pageCount != value)
				{
					m_pageCount = value;
					OnPropertyChanged(nameof(PageCount));
				}
			}
		}

		/// <summary>
		/// Marshalled as a single byte in both directions, so the flag keeps a one-byte layout when
		/// it crosses into unmanaged code.
		/// </summary>
		public virtual bool Before
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return m_addBefore; }
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				if (m_addBefore != value)
				{
					m_addBefore = value;
					OnPropertyChanged(nameof(Before));
				}
			}
		}

		public virtual int MaxPageCount
		{
			get { return m_maxPageCount; }
			set {
				if (m_maxPageCount != value)
				{
					m_maxPageCount = value;
					OnPropertyChanged(nameof(MaxPageCount));
				}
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

		public virtual int MasterIndex
		{
			get { return m_masterIndex; }
			set {
				if (m_masterIndex != value)
				{
					m_masterIndex = value;
					OnPropertyChanged(nameof(MasterIndex));
				}
			}
		}

		/// <summary>
		/// Setting this raises no property-changed notification; listeners see edits to the items
		/// only through the collection's own change events.
		/// </summary>
		public virtual ObservableCollection<SpreadThumbnailInfo> MasterSpreads
		{
			get { return m_pMasterSpreads; }
			set { m_pMasterSpreads = value; }
		}



        #endregion

        #region Method stubs and trampolines


        /// <summary>
        /// Reads through the virtual getters, so subclass overrides apply. The overload takes the
        /// insert index first and the before flag last, which is not the order the values are read
        /// in.
        /// </summary>
        public void Commit()
        {
			bool before = Before;
			int masterIndex = MasterIndex;
			int pageCount = PageCount;
			int insertIndex = InsertIndex;
			Commit(insertIndex, pageCount, masterIndex, before);
        }


		protected abstract SpreadThumbnailInfo CreateViewModel();

		protected abstract SpreadThumbnailInfo GetViewModel(int index);

        #endregion


    }

}
