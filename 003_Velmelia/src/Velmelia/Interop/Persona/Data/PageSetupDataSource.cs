using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using Velmelia.Interop;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Controls;
using System.Runtime.ExceptionServices;

namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// Provides support for the Spread tab in Document Setup
	/// </summary>
	public partial class PageSetupDataSource : DialogDataSourceWithReflection
	{
		private ObservableCollection<IReflectedItem> m_lhsProperties;
		private ReflectedLayoutGuideInterop m_lhsLayoutHelper;
		private SpreadPreviewReflectedItem m_previewReflectedItem;
		private PageSetupSpreadPickerReflectedItem m_spreadPickerReflectedItem;
		private readonly SelectionHandle m_selectionManager;

		/// <summary>
		/// The data source of the dialog that the given command opens. It holds its own selection
		/// handle and follows the cache bitmap notifications that redraw the spread preview, until
		/// ReleaseResources unsubscribes.
		/// </summary>
		public PageSetupDataSource(Velmelia.Interop.Persona.Commands.Command command)
			: this((Velmelia.Interop.Persona.Services.IServiceProvider)null)
		{
		}

		/// <summary>
		/// The data source of the spread setup that the pages page opens for chosen spreads, with
		/// the page as its service provider (the application's services for the command's).
		/// </summary>
		public PageSetupDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
			: base(serviceProvider)
		{
			m_selectionManager = new SelectionHandle();
			Application.Current.GetService<InteropService>().DocumentCacheBitmapChangedNotification += new DocumentCacheBitmapChangedNotificationHandler(OnDocumentCacheBitmapChangedNotification);
		}

		/// <summary>
		/// Unsubscribes from bitmap notifications and releases the preview, picker and selection.
		/// </summary>
		private unsafe void ReleaseResources()
		{
			// Unsubscribing first stops bitmap notifications from reaching this object while the
			// preview is being torn down.
			Application.Current.GetService<InteropService>().DocumentCacheBitmapChangedNotification -= new DocumentCacheBitmapChangedNotificationHandler(OnDocumentCacheBitmapChangedNotification);
			// Fields are copied to locals and nulled after disposal, so a second call skips items
			// already released.
			SpreadPreviewReflectedItem previewItem = m_previewReflectedItem;
			if (previewItem != null)
			{
				((IDisposable)previewItem).Dispose();
			}
			m_previewReflectedItem = null;
			PageSetupSpreadPickerReflectedItem pickerItem = m_spreadPickerReflectedItem;
			if (pickerItem != null)
			{
				((IDisposable)pickerItem).Dispose();
			}
			m_spreadPickerReflectedItem = null;
			// Releases what the selection handle holds; the handle object itself stays alive here
			// and is disposed last, in Dispose.
			m_selectionManager.op_Assign(null);
		}

		public virtual ObservableCollection<IReflectedItem> LhsProperties
		{
			get
			{
				return m_lhsProperties;
			}
			set
			{
				// Raises a change notification only when a different reference is assigned.
				if (m_lhsProperties != value)
				{
					m_lhsProperties = value;
					OnPropertyChanged("LhsProperties");
				}
			}
		}
		/// <seealso cref="LhsProperties"/>
		public virtual ReflectedLayoutGuideInterop LhsLayoutHelper
		{
			get
			{
				return m_lhsLayoutHelper;
			}
			set
			{
				if (m_lhsLayoutHelper != value)
				{
					m_lhsLayoutHelper = value;
					OnPropertyChanged("LhsLayoutHelper");
				}
			}
		}
		/// <summary>
		/// Empty when the handle holds no selection or the engine reports the held one empty;
		/// bIgnoreLock is the engine's to weigh.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		protected unsafe bool IsSelectionEmpty([MarshalAs(UnmanagedType.U1)] bool bIgnoreLock)
		{
			bool empty = !m_selectionManager.op_Implicit() || Module1.IsSelectionEmpty(m_selectionManager.op_MemberSelection());
			GC.KeepAlive(this);
			return empty;
		}

		/// <summary>
		/// Drops the selection the handle holds.
		/// </summary>
		protected unsafe void DoClearSelection()
		{
			m_selectionManager.op_Assign(null);
		}

		/// <summary>
		/// Clears currently selected item in given dialog.
		/// </summary>
		protected void ClearSelection()
		{
			// Locked selections count as non-empty here, so nothing is cleared or refreshed when
			// the selection is already empty.
			if (!IsSelectionEmpty(bIgnoreLock: false))
			{
				DoClearSelection();
				UpdateVisibleItems();
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// Nested finally blocks make sure the base class and the selection handle are
				// still disposed if releasing resources throws.
				try
				{
					ReleaseResources();
				}
				finally
				{
					try
					{
						base.Dispose(disposing: true);
					}
					finally
					{
						m_selectionManager.Dispose();
					}
				}
			}
			else
			{
				base.Dispose(disposing: false);
			}
		}
	}
}
