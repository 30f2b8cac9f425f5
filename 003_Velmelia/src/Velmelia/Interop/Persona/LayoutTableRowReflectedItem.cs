/*
 * A row of a layout table that tracks selection and highlight state and, when disposed, tears down
 * its layout helper and native layout reference before its base. Only changes marked as made by
 * the user raise SelectionUserChanged, so code can set the selection silently through
 * SetIsSelected(value, false).
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using Kernel;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona
{
    public class LayoutTableRowReflectedItem : GroupItemsReflectedItem
    {
        public virtual bool IsSelected 
        { 
            get => m_isSelected;
            set => SetIsSelected(value, true);
        }

        // Trigger OnIsSelectedChanged with this method so we can raise an event if user made changes
        public void SetIsSelected(bool value, bool user)
        {
            // With user true and an unchanged value, SelectionUserChanged still fires but
            // PropertyChanged does not.
            if (m_isSelected != value)
            {
                m_isSelected = value;
                OnIsSelectedChanged(user);
                OnPropertyChanged("IsSelected");
            }
            else if (user)
                OnIsSelectedChanged(user);
        }

        private void OnIsSelectedChanged(bool user)
        {
            if (user)
                SelectionUserChanged?.Invoke(this, EventArgs.Empty);
        }

        public virtual bool IsHighlighted { get => m_isHighlighted; set { if (m_isHighlighted != value) { m_isHighlighted = value; OnPropertyChanged("IsHighlighted"); } } }
        private bool m_isSelected;
        private bool m_isHighlighted;


        // Interop specific code

        public virtual event EventHandler SelectionUserChanged;
        public virtual ReflectedLayoutGuideInterop LayoutHelper { get => m_layoutHelper; set { if (m_layoutHelper != value) { m_layoutHelper = value; OnPropertyChanged("LayoutHelper"); } } }

        private ReflectedLayoutGuideInterop m_layoutHelper;
        private readonly LayoutProviderHandle2 m_layout;
        private DataSourceWithReflection m_parent;

        [HandleProcessCorruptedStateExceptions]
        protected override unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    m_layoutHelper?.Dispose();
                    // Assigning null runs Reset(null), which calls Release on the held provider
                    // and clears the pointer; the later m_layout.Dispose calls Reset(null) again,
                    // finds null and does nothing.
                    m_layout.op_Assign((void*)null);
                }
                finally
                {
                    // The nested finally blocks make base.Dispose(true) and m_layout.Dispose run
                    // even if disposing the helper or releasing the layout throws.
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        m_layout.Dispose();
                    }
                }
            }
            else
            {
                // On the finalizer path only the base cleanup runs; the helper and layout handle
                // are left alone.
                base.Dispose(false);
            }
        }

        public virtual DataSourceWithReflection Parent { get => m_parent; set => m_parent = value; }
    }
}
