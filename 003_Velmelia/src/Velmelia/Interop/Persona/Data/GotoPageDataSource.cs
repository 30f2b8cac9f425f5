/*
 * Holds a page number and its maximum, both starting at 1 before Initialise runs. Commit passes
 * the current Page to the one-argument Commit overload.
 */
using System;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Data
{
	public partial class GotoPageDataSource : DataSource
	{
		#region Built in properties


		protected int m_page;
		
		protected int m_maxPage;

		/// <summary>
		/// If Initialise throws, Dispose(true) runs in the finally block before the exception
		/// propagates, and the caller never receives the object.
		/// </summary>
		public GotoPageDataSource(Velmelia.Interop.Persona.Services.IServiceProvider provider) : base(provider)
		{
			m_page = 1;
			m_maxPage = 1;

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

		public virtual int Page
		{
			get { return m_page; }
			set {
				if (!Equals(m_page, value))
				{
					m_page = value;
					OnPropertyChanged(nameof(Page));
				}
			}
		}

		public virtual int MaxPage
		{
			get { return m_maxPage; }
			set {
				if (!Equals(m_maxPage, value))
				{
					m_maxPage = value;
					OnPropertyChanged(nameof(MaxPage));
				}
			}
		}



        #endregion

		/// <summary>
		/// Goes to the page chosen.
		/// </summary>
		public void Commit()
		{
			Commit(Page);
		}
    }

}
