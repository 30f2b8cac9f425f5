/*
 * Holds the master chosen for navigation and passes it to the one-argument Commit overload.
 * MasterIndex starts at 1 before Initialise runs. If Initialise fails, Dispose(true) runs before
 * the exception leaves the constructor. The MasterPages and MasterIndex setters notify only on a
 * real change, while the MasterSpreads setter never notifies.
 */
using System;
using System.Collections.ObjectModel;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Data
{
	public abstract partial class GotoMasterPageDataSource : DataSource
	{
		#region Built in properties


		private System.Collections.ObjectModel.Collection<string> m_masterPages;
		
		private int m_masterIndex;

		private System.Collections.ObjectModel.ObservableCollection<SpreadThumbnailInfo> m_pMasterSpreads;

		public GotoMasterPageDataSource(Velmelia.Interop.Persona.Services.IServiceProvider provider) : base(provider)
		{
			m_masterIndex = 1;

			// Set to true only after Initialise returns, so the finally block disposes only when
			// Initialise threw.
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
					OnPropertyChanged(nameof(MasterIndex));
				}
			}
		}



        #endregion

		protected abstract SpreadThumbnailInfo CreateViewModel();

		protected abstract SpreadThumbnailInfo GetViewModel(int index);

		/// <summary>
		/// Goes to the master chosen.
		/// </summary>
		public void Commit()
		{
			// Uses the virtual getter, so an override of MasterIndex decides which value is sent.
			Commit(MasterIndex);
		}
        #region Method stubs and trampolines



        #endregion


    }

}
