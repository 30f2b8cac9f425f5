using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.ExceptionServices;
using System.Security;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Data source for the cross reference page.
    /// </summary>
    public partial class CrossReferencePageDataSource : DataSourceWithReflection
    {
        #region Fields

        private ObservableCollection<IReflectedItem> m_headerProperties;
        private ReflectedLayoutGuideInterop m_headerLayoutHelper;
        private ObservableCollection<IReflectedItem> m_footerProperties;
        private ReflectedLayoutGuideInterop m_footerLayoutHelper;
        private List<CrossReferenceItem> m_items;
        private bool m_hasSelectedItems = false;
        /// <summary>
        /// Starts at -1 until a sort field is assigned.
        /// </summary>
        private int m_sortField = -1;
        private bool m_isInBook;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the reflected header properties collection
        /// </summary>
        public virtual ObservableCollection<IReflectedItem> HeaderProperties
        {
            get => m_headerProperties;
            set
            {
                // This is a reference comparison. Adding to or removing from the current
                // collection raises no HeaderProperties notification; only assigning a different
                // instance does.
                if (m_headerProperties != value)
                {
                    m_headerProperties = value;
                    OnPropertyChanged("HeaderProperties");
                }
            }
        }

        /// <summary>
        /// Gets or sets the header layout helper
        /// </summary>
        public virtual ReflectedLayoutGuideInterop HeaderLayoutHelper
        {
            get => m_headerLayoutHelper;
            set
            {
                // Assigning the same helper instance again raises no notification.
                if (m_headerLayoutHelper != value)
                {
                    m_headerLayoutHelper = value;
                    OnPropertyChanged("HeaderLayoutHelper");
                }
            }
        }

        /// <summary>
        /// Gets or sets the reflected footer properties collection
        /// </summary>
        public virtual ObservableCollection<IReflectedItem> FooterProperties
        {
            get => m_footerProperties;
            set
            {
                // This is a reference comparison, as for HeaderProperties. Changes inside the same
                // collection do not raise FooterProperties.
                if (m_footerProperties != value)
                {
                    m_footerProperties = value;
                    OnPropertyChanged("FooterProperties");
                }
            }
        }

        /// <summary>
        /// Gets or sets the footer layout helper
        /// </summary>
        public virtual ReflectedLayoutGuideInterop FooterLayoutHelper
        {
            get => m_footerLayoutHelper;
            set
            {
                if (m_footerLayoutHelper != value)
                {
                    m_footerLayoutHelper = value;
                    OnPropertyChanged("FooterLayoutHelper");
                }
            }
        }

        /// <summary>
        /// Gets or sets the items to display in the control
        /// </summary>
        public virtual List<CrossReferenceItem> Items
        {
            get => m_items;
            set
            {
                // List<T> raises no change events of its own, and this check compares references.
                // To refresh bindings after changing the items, assign a new list rather than
                // mutating the current one.
                if (m_items != value)
                {
                    m_items = value;
                    OnPropertyChanged("Items");
                }
            }
        }

        /// <summary>
        /// Gets or sets whether there are selected items
        /// </summary>
        public virtual bool HasSelectedItems
        {
            get => m_hasSelectedItems;
            set
            {
                // Repeated sets of the same value are ignored, so no redundant PropertyChanged is
                // raised.
                if (m_hasSelectedItems != value)
                {
                    m_hasSelectedItems = value;
                    OnPropertyChanged("HasSelectedItems");
                }
            }
        }

        /// <summary>
        /// Gets or sets the field to use when sorting the items
        /// </summary>
        public virtual int SortField
        {
            get => m_sortField;
            set
            {
                // A change is reported only when the field index actually differs.
                if (m_sortField != value)
                {
                    m_sortField = value;
                    OnPropertyChanged("SortField");
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the document is part of a book
        /// </summary>
        public virtual bool IsInBook
        {
            get => m_isInBook;
            set
            {
                if (m_isInBook != value)
                {
                    m_isInBook = value;
                    OnPropertyChanged("IsInBook");
                }
            }
        }

        #endregion

        private readonly List<CrossReferenceItem> m_selectedItems = new List<CrossReferenceItem>();

        public CrossReferencePageDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        /// <summary>
        /// Sorts the table by the field of the clicked column header: the table is read again in
        /// that order.
        /// </summary>
        public void Sort(int field)
        {
            SortField = field;
            PopulateTable();
        }

        /// <summary>
        /// Follows the page's selection: removed rows leave it before added rows join it, and
        /// HasSelectedItems tells whether any row is still selected.
        /// </summary>
        public void OnSelectionChanged(IList addedItems, IList removedItems)
        {
            foreach (object item in removedItems)
            {
                m_selectedItems.Remove(item as CrossReferenceItem);
            }
            foreach (object item in addedItems)
            {
                if (item is CrossReferenceItem crossReferenceItem && !m_selectedItems.Contains(crossReferenceItem))
                {
                    m_selectedItems.Add(crossReferenceItem);
                }
            }
            HasSelectedItems = m_selectedItems.Count > 0;
        }

        /// <summary>
        /// Handles the reflection items that have changed
        /// </summary>
        public override unsafe void OnReflectedValuesChanged(NativeLayouts.UidList* uids)
        {
            // The base class processes the changed uids first. The table is then rebuilt only when
            // this uid is in the list, so unrelated changes leave it untouched.
            base.OnReflectedValuesChanged(uids);
            if (NativeMethods.ContainsUid(1232360546u, uids))
            {
                PopulateTable();
            }
        }

        #region Dispose

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                // base.Dispose sits in the finally block so it still runs even if queuing the
                // reflection removal throws.
                try
                {
                    QueueForFinalisation(RemoveReflection);
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // On the finaliser path, only the base cleanup runs.
                base.Dispose(false);
            }
        }
        #endregion
    }
}
