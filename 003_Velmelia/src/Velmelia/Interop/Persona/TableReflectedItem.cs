using System;
using System.Collections.ObjectModel;
using Velmelia.Interop.Persona.Data;
using System.Windows.Controls;
using System.Windows;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Table model bound by the interface; each property raises PropertyChanged only when the new
    /// value differs, so assigning an equal value stays silent.
    /// </summary>
    public class TableReflectedItem : ModelBase
    {
        /// <summary>
        /// Cleans up all rows (in reverse). Note that the row definitions will become unusable after this.
        /// </summary>
        private unsafe void Cleanup()
        {
            // Rows are released last-to-first, and DetachModel unhooks each row's
            // SelectionUserChanged handler before it goes, so a removed row no longer keeps this
            // table reachable or sets its dirty flag.
            this.m_rows.ShrinkTo(0, this.DetachModel);
            // Columns are cleared after rows, leaving both collections empty; m_rows or m_columns
            // being null here would throw before GC.KeepAlive runs.
            ObservableCollectionExtensions.Clear(this.m_columns);

            // By using a GC.KeepAlive we can ensure that the native object lifetime is controlled as we desire.
            // This is intended to cover model and rowModel, but there may also be other objects affected.
            // It is expected that non-simple structures will need to work in a similar way.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Triggered when the object is no longer required. Cleans up internal references.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Cleanup sits in the try so that base.Dispose(true) still runs when detaching
                    // a row or clearing columns throws.
                    Cleanup();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // On the finalizer path the rows and columns are left alone, since they may
                // already have been finalized; only the base class cleans up.
                base.Dispose(false);
            }
        }

        protected void ConfigureRowModel(LayoutTableRowReflectedItem model)
        {
            // Every row passed in here must later go through DetachModel, otherwise the row's
            // event keeps a reference to this table.
            model.SelectionUserChanged += OnSelectionUserChanged;

            // By using a GC.KeepAlive we can ensure that the native object lifetime is controlled as we desire.
            // This is intended to cover model and rowModel, but there may also be other objects affected.
            // It is expected that non-simple structures will need to work in a similar way.
            GC.KeepAlive(this);
        }

        protected void DetachModel(LayoutTableRowReflectedItem model)
        {
            model.SelectionUserChanged -= OnSelectionUserChanged;

            // By using a GC.KeepAlive we can ensure that the native object lifetime is controlled as we desire.
            // This is intended to cover model and rowModel, but there may also be other objects affected.
            // It is expected that non-simple structures will need to work in a similar way.
            GC.KeepAlive(this);
        }

        // When a selection changes by the user, we store that its dirty and remove the selection,
        // and then as a second step loop around rows that are dirty.
        // This is somewhat expensive - the alternative is to fire an event whenever this event is hit, this is crazy.
        //
        // Using this manual 'dirty' storing removes the excessive system.Object memory usage that we otherwise get when using
        // selection bound to a row where that selection isn't reset.
        protected void OnSelectionUserChanged(object sender, EventArgs e)
        {
            // Only a flag is set; nothing is raised per row, so selecting many rows at once costs
            // one assignment each.
            m_selectionDirty = true; // Don't fire events at this point.
        }

        #region Reflected Properties
        public virtual ObservableCollection<LayoutTableRowReflectedItem> Rows
        {
            get
            {
                return m_rows;
            }
            set
            {
                // Comparison is by reference, so assigning a different collection with the same
                // contents still raises Rows; rows in the replaced collection are not detached
                // here.
                if (m_rows != value)
                {
                    m_rows = value;
                    this.OnPropertyChanged("Rows");
                }
            }
        }

        public virtual DataSourceWithReflection Parent
        {
            get
            {
                return m_parent;
            }
            set
            {
                // Parent raises no PropertyChanged, so bindings on it do not refresh when it is
                // reassigned.
                m_parent = value;
            }
        }

        public virtual bool IsHeaderVisible
        {
            get
            {
                return m_isHeaderVisible;
            }
            set
            {
                if (m_isHeaderVisible != value)
                {
                    m_isHeaderVisible = value;
                    this.OnPropertyChanged("IsHeaderVisible");
                }
            }
        }

        public virtual bool IsSelectionEnabled
        {
            get
            {
                return m_isSelectionEnabled;
            }
            set
            {
                if (m_isSelectionEnabled != value)
                {
                    m_isSelectionEnabled = value;
                    this.OnPropertyChanged("IsSelectionEnabled");
                }
            }
        }

        public virtual SelectionMode SelectionMode
        {
            get
            {
                return m_selectionMode;
            }
            set
            {
                if (m_selectionMode != value)
                {
                    m_selectionMode = value;
                    this.OnPropertyChanged("SelectionMode");
                }
            }
        }

        public virtual ObservableCollection<TableColumnReflectedItem> Columns
        {
            get
            {
                return m_columns;
            }
            set
            {
                if (m_columns != value)
                {
                    m_columns = value;
                    this.OnPropertyChanged("Columns");
                }
            }
        }

        public virtual int AlternationCount
        {
            get
            {
                return m_alternationCount;
            }
            set
            {
                // Any int is stored unchecked; in WPF a value of 0 or 1 gives every row the same
                // alternation index.
                if (m_alternationCount != value)
                {
                    m_alternationCount = value;
                    this.OnPropertyChanged("AlternationCount");
                }
            }
        }
        #endregion

        #region Private UI members
        /// <summary>
        /// The row content.
        /// </summary>
        private ObservableCollection<LayoutTableRowReflectedItem> m_rows;

        private bool m_isHeaderVisible;
        private bool m_isSelectionEnabled;
        private SelectionMode m_selectionMode;

        private ObservableCollection<TableColumnReflectedItem> m_columns;

        private int m_alternationCount;

        /// <summary>
        /// The reflected parent.
        /// </summary>
        private DataSourceWithReflection m_parent;


        // Internal state variables
        private bool m_selectionDirty;
        #endregion
    }
}
