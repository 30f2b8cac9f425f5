using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Timers;
using System.Windows;
using System.Windows.Media.Effects;
using System.Windows.Threading;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona.Data
{
	//--------------------------------------------------------------------
	/// <summary>
	/// This is a subclass of the DataSourceWithReflection class which
	/// manages page specific data for a notes page.
	/// </summary>
	public class NotesPageDataSource : DataSourceWithReflection
	{
		public NotesPageDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
			: base(serviceProvider)
		{
		}

		//----------------------------------------------------------------
		/// <summary>
		/// Clean up the object.
		/// <param name="disposing">True if Dispose() was called (this object
		/// may be being finalized).
		/// </param>
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
		{
			// Both branches forward the flag unchanged to the base class, so disposal behaves
			// exactly as in the base; the split only makes the managed and finalizer paths
			// explicit.
			if (disposing)
			{
				base.Dispose(true);
			}
			else
			{
				base.Dispose(false);
			}
		}

		//----------------------------------------------------------------
		#region Public accessors

		//----------------------------------------------------------------
		/// <summary>
		/// The collection of reflected items to show in the properties panel
		/// when editing a notes image and the header page is shown.
		/// </summary>
		private ObservableCollection<IReflectedItem> m_headerProperties = null;
		/// <summary>
		/// Assigning the same collection instance again raises no notification; mutating the
		/// existing collection relies on its own collection-changed events rather than this one.
		/// </summary>
		public virtual ObservableCollection<IReflectedItem> HeaderProperties
		{
			get { return m_headerProperties; }
			set
			{
				// Comparison is by reference, so a new collection with identical contents still
				// replaces the old one and notifies bindings.
				if (m_headerProperties != value)
				{
					m_headerProperties = value;
					OnPropertyChanged("HeaderProperties");
				}
			}
		}

		//----------------------------------------------------------------
		/// <summary>
		/// The reflected layout guide helper object for the header page.
		/// </summary>
		private ReflectedLayoutGuideInterop m_headerLayoutHelper = null;
		/// <summary>
		/// Null is allowed and is the initial state; bindings must tolerate a missing helper until
		/// one is assigned.
		/// </summary>
		public virtual ReflectedLayoutGuideInterop HeaderLayoutHelper
		{
			get { return m_headerLayoutHelper; }
			set
			{
				if (m_headerLayoutHelper != value)
				{
					m_headerLayoutHelper = value;
					OnPropertyChanged("HeaderLayoutHelper");
				}
			}
		}

		#endregion
	}
}
