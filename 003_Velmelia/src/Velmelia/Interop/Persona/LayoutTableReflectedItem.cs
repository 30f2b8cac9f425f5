using System;
using System.Collections.ObjectModel;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Adds selection mode and the dirty-selection flag on top of the layout table; the rows'
    /// handlers are hooked and unhooked through the overrides of the base class's virtual methods.
    /// </summary>
    public class LayoutTableWithSelectionReflectedItem : LayoutTableReflectedItem
    {
        private System.Windows.Controls.SelectionMode m_selectionMode;
        /// <summary>
        /// Protected so that subclasses can read and clear the flag once they have processed the
        /// dirty rows.
        /// </summary>
        protected bool m_selectionDirty;

        public virtual System.Windows.Controls.SelectionMode SelectionMode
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

        protected override void ConfigureRowModel(LayoutTableRowReflectedItem model)
        {
            // Matched by DetachModel, which the base class's Cleanup calls for each row during
            // dispose.
            model.SelectionUserChanged += OnSelectionUserChanged;

            // By using a GC.KeepAlive we can ensure that the native object lifetime is controlled as we desire.
            // This is intended to cover model and rowModel, but there may also be other objects affected.
            // It is expected that non-simple structures will need to work in a similar way.
            GC.KeepAlive(this);
        }

        protected override void DetachModel(LayoutTableRowReflectedItem model)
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
            // Only records the change; no event is raised for each row the user selects.
            m_selectionDirty = true; // Don't fire events at this point.
        }

    }

    /// <summary>
    /// Layout table model that also owns two native handles; after Dispose the rows are detached
    /// and both handles are zeroed and disposed.
    /// </summary>
    public class LayoutTableReflectedItem : ModelBase
    {
        #region Reflected Properties

        public virtual ObservableCollection<LayoutTableRowReflectedItem> Rows
        {
            get
            {
                return m_rows;
            }
            set
            {
                if (m_rows != value)
                {
                    m_rows = value;
                    this.OnPropertyChanged("Rows");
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
                if (m_alternationCount != value)
                {
                    m_alternationCount = value;
                    this.OnPropertyChanged("AlternationCount");
                }
            }
        }

        /// <summary>
        /// Parent is stored without raising PropertyChanged.
        /// </summary>
        public virtual DataSourceWithReflection Parent
        {
            get
            {
                return m_parent;
            }
            set
            {
                m_parent = value;
            }
        }
        #endregion
        #region Private UI members
        /// <summary>
        /// The row content.
        /// </summary>
        private ObservableCollection<LayoutTableRowReflectedItem> m_rows;

        private int m_alternationCount;

        /// <summary>
        /// The reflected parent.
        /// </summary>
        private DataSourceWithReflection m_parent;
        #endregion
        #region Private Interop members

        /// <summary>
        /// Readonly handles are created once and released only in Dispose, never replaced.
        /// </summary>
        private readonly LayoutHandle m_layout;
        private readonly LayoutSelectorHandle m_layoutSelector;

        #endregion
        #region Destructor

        /// <summary>
        /// Cleans up all rows (in reverse). Note that the row definitions will become unusable after this.
        /// </summary>
        private unsafe void Cleanup()
        {
            // Rows are released from the end, calling DetachModel for each so subclasses can
            // unhook row events.
            this.m_rows.ShrinkTo(0, this.DetachModel);

            // The handles are zeroed before being disposed, so later use of them sees 0 rather
            // than a released native value.
            m_layout.op_Assign(0L);
            m_layoutSelector.op_Assign(null);

            // By using a GC.KeepAlive we can ensure that the native object lifetime is controlled as we desire.
            // This is intended to cover model and rowModel, but there may also be other objects affected.
            // It is expected that non-simple structures will need to work in a similar way.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Triggered when the object is no longer required. Cleans up internal references and releases the model reference.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {

                // The chained try/finally blocks guarantee that the base dispose, the selector
                // handle and then the layout handle are all reached even if an earlier step
                // throws; the selector is released before the layout it was created with.
                try
                {
                    Cleanup();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            ((IDisposable)m_layoutSelector).Dispose();
                        }
                        finally
                        {
                            try
                            {
                                ((IDisposable)m_layout).Dispose();
                            }
                            finally { }
                        }
                    }
                }

            }
            else
            {
                // The finalizer path leaves the managed handles to their own finalizers and does
                // not touch rows.
                base.Dispose(false);
            }


        }


        #endregion
        #region Handlers
        /// <summary>
        /// Empty by default; overrides hook per-row events and must undo them in DetachModel.
        /// </summary>
        protected virtual void ConfigureRowModel(LayoutTableRowReflectedItem model)
        {
        }

        protected virtual void DetachModel(LayoutTableRowReflectedItem model)
        {
        }
        #endregion
    }
}
