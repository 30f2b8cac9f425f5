/*
 * Holds the bindable state of a cross-reference editor dialog: a title, the list of target items,
 * the selected target, and a reflected table item with a sort field and a target type name. Each
 * setter raises its property change only when the new value differs, so assigning an equal value
 * is silent. Choosing a target first recomputes whether OK is enabled and only then announces
 * SelectedItem, so handlers of that notification already see the updated m_bIsOKEnabled.
 */
using System;
using System.Collections.Generic;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// A reflected placeholder item with two notifying properties. Each property raises its change
    /// only when the assigned value differs from the stored one.
    /// </summary>
    public class CrossReferenceEditorTargetTableReflectedItem : ReflectedCustomPlaceholderItem
    {
        private int m_sortField;
        private String m_targetTypeName;

        public virtual int SortField
        {
            get { return m_sortField; }
            set 
            {
                if( m_sortField != value )
                {
                    m_sortField = value;
                    OnPropertyChanged( "SortField" );
                }
            }
        }

        public virtual String TargetTypeName
        {
            get { return m_targetTypeName; }
            set 
            {
                // String != compares contents, so assigning an equal string held in a different
                // instance raises nothing.
                if( m_targetTypeName != value )
                {
                    m_targetTypeName = value;
                    OnPropertyChanged( "TargetTypeName" );
                }
            }
        }
    }

    public partial class CrossReferenceEditorDataSource : DialogDataSourceWithReflection
    {
        public virtual String Title
        {
            get { return m_title; }
            set 
            {
                if( m_title != value )
                {
                    m_title = value;
                    OnPropertyChanged( "Title" );
                }
            }
        }

        public virtual CrossReferenceTargetItem SelectedItem
        {
            get { return m_selectedItem; }
            set 
            {
                if( m_selectedItem != value )
                {
                    m_selectedItem = value;
                    // This runs before the notification, so subscribers reacting to SelectedItem
                    // see the OK state that already matches the new selection.
                    OnSelectedItemChanged();
                    OnPropertyChanged( "SelectedItem" );
                }
            }
        }

        public virtual List<CrossReferenceTargetItem> Items
        {
            get { return m_items; }
            set
            {
                // List<T> compares by reference, so assigning a new list notifies, while adding or
                // removing items in the current list does not.
                if( m_items != value )
                {
                    m_items = value;
                    OnPropertyChanged( "Items" );
                }
            }
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // The finally block runs base.Dispose(true) even if DestroyNative throws.
                try
                {
                    this.DestroyNative();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// OK is offered while a target is selected.
        /// </summary>
        private void OnSelectedItemChanged()
        {
            m_bIsOKEnabled = m_selectedItem != null;
        }

        private void DestroyNative()
        {
        }

        private String m_title;
        private CrossReferenceTargetItem m_selectedItem;
        private List<CrossReferenceTargetItem> m_items;

        /// <summary>
        /// Within this class it is set only by OnSelectedItemChanged, and it is true exactly while
        /// a target is selected.
        /// </summary>
        protected bool m_bIsOKEnabled;
        protected CrossReferenceEditorTargetTableReflectedItem m_tableModel;
    }
}
