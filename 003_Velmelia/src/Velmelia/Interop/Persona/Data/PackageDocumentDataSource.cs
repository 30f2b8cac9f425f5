/*
 * Exposes a package document to a reflection-based dialog data source, holding a counted reference
 * to the engine's resource record and refreshing a category list when reflected values change.
 * Disposal runs managed cleanup, then the base source, then the native handle.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Kernel;
using Velmelia.Interop.Persona;

namespace Velmelia.Interop.Persona.Data
{
	public class PackageDocumentDataSource : DialogDataSourceWithReflection
	{
		public enum eScope : int
		{
			Document = 0,
			Book = 1,
			SelectedChapters = 2,
		}

		private PackageCategoryListItem m_categoryList;
		private readonly NativePackageHandle m_pResourceInfo;

		/// <summary>
		/// The engine's record of the document's fonts and images that the pages read and set.
		/// </summary>
		internal unsafe PackageManagerInfo* GetResourceInfo()
		{
			return m_pResourceInfo.GetPointer();
		}

		private void ReleaseManagedResources()
		{
		}

		public override unsafe void OnReflectedValuesChanged(NativeLayouts.UidList* uids)
		{
			// The list is refreshed only when the changed ids pass the check and a category list
			// exists, while the base handler runs in every case.
			if (Module1.deyc(1667331180u, uids) && m_categoryList != null)
			{
				m_categoryList.UpdateList();
			}
			base.OnReflectedValuesChanged(uids);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseManagedResources();
				}
				finally
				{
					// The nested finally blocks make the base dispose and the handle release each
					// run even if an earlier step throws.
					try
					{
						base.Dispose(true);
					}
					finally
					{
						m_pResourceInfo.Dispose();
					}
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
