/*
 * Handles native change notifications for a reflection-based text style editing source and turns
 * them into managed updates. When the changed-id list holds the tagged style id, it raises
 * StyleSettings. When it holds the tagged category id, it asks the category list, if one exists,
 * to refresh. The base class then handles the same list.
 */
namespace Velmelia.Interop.Persona.Data
{
    public partial class EditTextStyleDataSource : DataSourceWithReflection
    {
		/// <summary>
		/// These are static, so every instance shares one current category position and one edit
		/// category position.
		/// </summary>
		public static int m_currentCategoryIndex 		= 0;
		public static int m_currentEditCategoryIndex 	= 0;

        private bool m_wantDefaultApply;
		private bool m_isFormatPicker;
		private double m_unitPrecision;
		private CategoryListItem m_categoryList;

		private FontVariationsPopupDataSource m_fontVariationsDataSource;

		private void OnCanApplyStyleToSelectionChanged()
		{
			OnPropertyChanged("ApplyStyleToSelection");
		}

		public virtual bool IsFormatPicker { get {return m_isFormatPicker;}}

		public virtual double UnitPrecision
		{
			get { return m_unitPrecision; }
			set
			{
				// Only a different precision is stored and announced, so binding the same value
				// back causes no loop of change events.
				if (value != m_unitPrecision)
				{
					m_unitPrecision = value;
					OnPropertyChanged("UnitPrecision");
				}
			}
		}
		
		public virtual FontVariationsPopupDataSource FontVariationsDataSource 
		{
			get {return m_fontVariationsDataSource;}
			// Set without a change notification, so bindings that already read the old source are
			// not told of a new one.
			set {m_fontVariationsDataSource = value;}
		}

		public override unsafe void OnReflectedValuesChanged(NativeLayouts.UidList* uids)
		{
			if (uids->Contains(0x73747973u)) // 'stys'
				OnPropertyChanged("StyleSettings");

			if (uids->Contains(0x6361746Cu)) // 'catl'
			{
				// The category list may not have been created yet, and until it is, a category
				// change refreshes nothing.
				if (m_categoryList != null)
					m_categoryList.UpdateList();
			}

			base.OnReflectedValuesChanged(uids);
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
    }
}
