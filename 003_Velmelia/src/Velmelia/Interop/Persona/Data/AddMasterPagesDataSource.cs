using System.Collections.ObjectModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data;

/// <summary>
/// A data source class that is suitable for use on the Add Master Pages dialog.
/// This supports the two-column layout with the added RHS preview image
/// </summary>
public partial class AddMasterPagesDataSource : DialogDataSourceWithReflection {
	#region Members

	/// <summary>
	/// Settings shown in the left-hand column; the setter raises a change notice only when a
	/// different collection is assigned.
	/// </summary>
	private ObservableCollection<IReflectedItem> m_lhsProperties;
	private ReflectedLayoutGuideInterop m_lhsLayoutHelper;
	protected SpreadPreviewReflectedItem m_previewReflectedItem;
	private int m_pageBefore;

	#endregion

	#region Properties

	public virtual ObservableCollection<IReflectedItem> LhsProperties {
		get { return m_lhsProperties; }
		set {
			if (m_lhsProperties != value) {
				m_lhsProperties = value;
				OnPropertyChanged(nameof(LhsProperties));
			}
		}
	}

	public virtual ReflectedLayoutGuideInterop LhsLayoutHelper {
		get { return m_lhsLayoutHelper; }
		set {
			if (m_lhsLayoutHelper != value) {
				m_lhsLayoutHelper = value;
				OnPropertyChanged(nameof(LhsLayoutHelper));
			}
		}
	}

	/// <summary>
	/// The master before which the new masters go; -1 puts them after the last master.
	/// </summary>
	public virtual int PageBefore {
		get { return m_pageBefore; }
		set {
			if (m_pageBefore != value) {
				m_pageBefore = value;
				OnPropertyChanged(nameof(PageBefore));
			}
		}
	}

	#endregion

	/// <summary>
	/// Releases the preview only on an explicit dispose; the finally block ensures the base class
	/// is still disposed if releasing the preview throws.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
		if (disposing) {
			try {
				if (m_previewReflectedItem != null) {
					m_previewReflectedItem.Dispose();
				}
				// Cleared after disposal so a repeated call skips the preview.
				m_previewReflectedItem = null;
			} finally {
				base.Dispose(true);
			}
		} else {
			base.Dispose(false);
		}
	}

}
