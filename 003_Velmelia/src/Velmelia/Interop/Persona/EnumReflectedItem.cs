using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using Kernel;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona
{
    public partial class EnumReflectedItem : ListReflectedItemBase
    {
        /// <summary>
        /// Sets each entry's check to whether its Value equals the current item's Value, passing
        /// user false so SetIsChecked does not call SetCurrentItem again. Entries that share the
        /// current Value are all checked. Null entries are skipped.
        /// </summary>
        public void UpdateIsChecked()
        {
            // With no current item the existing checks are left as they are, not cleared.
            if (m_currentItem == null)
                return;
            var v = m_currentItem.Value;
            foreach (EnumReflectedItemItem it in m_items)
            {
                if (it != null)
                    it.SetIsChecked(it.Value == v, false);
            }
        }
        /// <summary>
        /// A read-only view of m_items itself, not a copy.
        /// </summary>
        public virtual IReadOnlyList<EnumReflectedItemItem> Items { get => m_items; }
        public virtual EnumReflectedItemItem CurrentItem
        {
            get => m_currentItem;
            set => SetCurrentItem(value, true);
        }
        /// <summary>
        /// A user selection of the item that is already current still calls OnCurrentItemChanged. A
        /// programmatic one with the same item does nothing.
        /// </summary>
        public void SetCurrentItem(EnumReflectedItemItem value, bool user)
        {
            if (m_currentItem != value)
            {
                m_currentItem = value;
                OnCurrentItemChanged(user);
                OnPropertyChanged("CurrentItem");
            }
            else if (user)
                OnCurrentItemChanged(user);
        }

        public virtual CommandReflectedItem InlineActionButton { get => m_inlineActionButton; set { if (m_inlineActionButton != value) { m_inlineActionButton = value; OnPropertyChanged("InlineActionButton"); } } }
        public virtual ICommand HighlightedItemCommand { get => m_highlightItemCommand; }

        private EnumReflectedItemItem m_currentItem;
        private CommandReflectedItem m_inlineActionButton;
        private ICommand m_highlightItemCommand;
        private List<EnumReflectedItemItem> m_items;
    }

    // Holds a reference-counted native layout provider
    internal unsafe class LayoutProviderHandle2 : IDisposable
    {
        /// <summary>
        /// The handle owns one reference to m_ptr, taken in Reset and given back on reassignment or
        /// Dispose.
        /// </summary>
        private Affinity.LayoutProvider* m_ptr;

        public LayoutProviderHandle2() { }

        /// <summary>
        /// ptr is dereferenced, so it must not be null. The handle takes its own reference,
        /// independent of the one ptr holds.
        /// </summary>
        public LayoutProviderHandle2 op_Assign(KernelLayoutRef* ptr)
        {
            Reset(ptr->Get());
            return this;
        }

        /// <summary>
        /// The argument is ignored; any call clears the handle.
        /// </summary>
        public LayoutProviderHandle2 op_Assign(void* value)
        {
            Reset(null);
            return this;
        }

        private void Reset(Affinity.LayoutProvider* ptr)
        {
            Affinity.LayoutProvider* old = m_ptr;
            // The equality check matters because the old pointer is released before the new one is
            // added. Without it, reassigning the same pointer could drop its last reference and
            // free it before AddRef.
            if (old != ptr)
            {
                if (old != null)
                    ((Countable*)old)->Release();
                m_ptr = ptr;
                if (ptr != null)
                    ((Countable*)ptr)->AddRef();
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // The disposing flag is ignored. A second call does nothing, since m_ptr is already
            // null.
            Reset(null);
        }
        ///<summary>
        ///When called, it releases all unmanaged resources used by this object and all of its owned objects.
        ///This function must be called when the client has finished using the object.
        ///The object must not be accessed after Dispose has been called.
        ///</summary>
        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
    }

    // Holds a reference-counted native layout selector
    internal unsafe class LayoutSelectorHandle : IDisposable
    {
        private Affinity.ReflectedLayoutSelector* m_ptr;

        public LayoutSelectorHandle() { }

        /// <summary>
        /// The pointer is returned without AddRef, so the caller must not Release it, and it stays
        /// valid only while this handle holds it.
        /// </summary>
        public Affinity.ReflectedLayoutSelector* op_MemberSelection() => m_ptr;

        public LayoutSelectorHandle op_Assign(KernelSelectorRef* ptr)
        {
            Reset(ptr->Get());
            return this;
        }

        public LayoutSelectorHandle op_Assign(void* value)
        {
            Reset(null);
            return this;
        }

        // Compare against nullptr
        public bool op_Inequality(void* nullptr) => m_ptr != null;

        private void Reset(Affinity.ReflectedLayoutSelector* ptr)
        {
            Affinity.ReflectedLayoutSelector* old = m_ptr;
            // As in LayoutProviderHandle2, the old pointer is released before AddRef, so
            // reassigning the same pointer must stay a no-op.
            if (old != ptr)
            {
                if (old != null)
                    ((Countable*)old)->Release();
                m_ptr = ptr;
                if (ptr != null)
                    ((Countable*)ptr)->AddRef();
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            Reset(null);
        }
        ///<summary>
        ///When called, it releases all unmanaged resources used by this object and all of its owned objects.
        ///This function must be called when the client has finished using the object.
        ///The object must not be accessed after Dispose has been called.
        ///</summary>
        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
    }
}
