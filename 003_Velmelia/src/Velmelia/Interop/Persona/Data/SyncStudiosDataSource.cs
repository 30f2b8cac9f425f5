/*
 * Links a native studios sync controller to UI bindings. It owns a controller handle and an
 * observer handle, and keeps two grouped dictionaries of reflected items, a body one and a header
 * one, which bindings read through Reflecteds and HeaderReflecteds. Engine callbacks replace the
 * dictionaries when the item set changes, and raise a property change when a list of changed UIDs
 * names an item they hold. OnRequestClose raises RequestClose with a DismissEventArgs carrying the
 * OK flag. Explicit disposal runs native teardown, base, observer and controller in nested finally
 * blocks, so each step runs even if an earlier one throws.
 */
using System;
using System.ComponentModel;
using Velmelia.Interop.Persona;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    public partial class SyncStudiosDataSource : DisposableObject, INotifyPropertyChanged, IUIControllerDataSource
    {
        public virtual event EventHandler RequestClose;
        protected virtual void raise_RequestClose( object value0, EventArgs value1 )
        {
            // With no subscribers, the close request is dropped.
            if( RequestClose != null )
            {
                RequestClose( value0, value1 );
            }
        }

        private void DestroyNative()
        {
        }

        public virtual String Title
        {
            get { return m_title; }
        }

        public virtual ReflectedDictionary Reflecteds
        {
            get { return m_reflecteds; }
        }

        public virtual ReflectedDictionary HeaderReflecteds
        {
            get { return m_headerReflecteds; }
        }

        public virtual void OnReflectedItemsChanged()
        {
            // Clearing first disposes the old dictionaries and their items before new instances
            // replace them.
            ClearReflection();
            EnumerateReflecteds();
        }

        public virtual unsafe void OnReflectedValuesChanged( NativeLayouts.UidList* uids )
        {
            // The UID list lives in native memory and is read directly by NamesAny, so it must
            // stay valid for the whole call.
            UpdateReflection(uids);
        }

        public virtual unsafe void OnReflectedValueListsChanged( NativeLayouts.UidList* uids )
        {
            // Value-list changes are handled like value changes, since InitialiseReflection only
            // forwards to UpdateReflection.
            InitialiseReflection(uids);
        }

        /// <summary>
        /// U1 marshals the flag as a single byte.
        /// </summary>
        public void OnRequestClose( [MarshalAs(UnmanagedType.U1)]bool isOK )
        {
            raise_RequestClose( this, new DismissEventArgs(isOK) );
        }

        public unsafe void Cancel()
        {
            // The raw controller pointer is passed to native code, and KeepAlive stops this
            // object, and with it the handle fields, from being finalized before that call
            // returns.
            Data.SyncStudiosControllerModule.Cancel(m_controller.op_MemberSelection());
            System.GC.KeepAlive(this);
        }

        public void ClearReflection()
        {
            if (m_reflecteds != null)
            {
                // The items are disposed before their dictionary, and the field is then set to
                // null so a repeated call skips it.
                m_reflecteds.DisposeItems(true);
                ((IDisposable) m_reflecteds).Dispose();
                m_reflecteds = null;
            }

            if (m_headerReflecteds != null)
            {
                m_headerReflecteds.DisposeItems(true);
                ((IDisposable) m_headerReflecteds).Dispose();
                m_headerReflecteds = null;
            }
        }

        protected unsafe override void DisposeManagedResources()
        {
            // Assigning null destroys and frees the current callback helper, so the observer no
            // longer holds one.
            m_observer.op_Assign(null);
            ClearReflection();
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void raise_PropertyChanged( object value0, PropertyChangedEventArgs value1 )
        {
            if( PropertyChanged != null )
            {
                PropertyChanged( value0, value1 );
            }
        }

        protected virtual void OnPropertyChanged( String propertyName )
        {
            raise_PropertyChanged( this, new PropertyChangedEventArgs( propertyName ) );
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DestroyNative();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        // The observer and then the controller are disposed after the base, each
                        // in its own finally block, so a throw in one still lets the next run.
                        try
                            {
                                ((IDisposable)m_observer).Dispose();
                            }
                            finally
                            {
                                try
                                {
                                    ((IDisposable)m_controller).Dispose();
                                }
                                finally
                                {
                                }
                            }
                    }
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        private String m_title;
        /// <summary>
        /// Declared readonly, so each handle can be assigned only during construction.
        /// </summary>
        private readonly Persona.UpgradeStudiosControllerHandle m_controller;
        private readonly Persona.SyncStudiosObserverHandle m_observer;
        private ReflectedGroupedDictionary m_reflecteds;
        private ReflectedGroupedDictionary m_headerReflecteds;

        /// <summary>
        /// New dictionaries for the controller's items; the bindings over both read them again.
        /// </summary>
        private void EnumerateReflecteds()
        {
            m_reflecteds = new ReflectedGroupedDictionary();
            m_headerReflecteds = new ReflectedGroupedDictionary();
            // Both notifications are raised unconditionally, so bindings move to the new
            // dictionary instances.
            OnPropertyChanged(nameof(Reflecteds));
            OnPropertyChanged(nameof(HeaderReflecteds));
        }

        /// <summary>
        /// When the engine names a held item among those whose values changed, the bindings over
        /// its dictionary read it again.
        /// </summary>
        private unsafe void UpdateReflection(NativeLayouts.UidList* uids)
        {
            // Each dictionary is checked on its own. A change that names only header items
            // therefore notifies HeaderReflecteds alone.
            if (NamesAny(uids, m_reflecteds))
            {
                OnPropertyChanged(nameof(Reflecteds));
            }
            if (NamesAny(uids, m_headerReflecteds))
            {
                OnPropertyChanged(nameof(HeaderReflecteds));
            }
        }

        /// <summary>
        /// As UpdateReflection, for the items whose value lists changed.
        /// </summary>
        private unsafe void InitialiseReflection(NativeLayouts.UidList* uids)
        {
            UpdateReflection(uids);
        }

        private static unsafe bool NamesAny(NativeLayouts.UidList* uids, ReflectedGroupedDictionary reflecteds)
        {
            // Before the first enumeration, or after ClearReflection, the dictionary is null,
            // which counts as no match.
            if (reflecteds == null)
            {
                return false;
            }
            foreach (IReflectedItem item in reflecteds.Values)
            {
                // The loop stops at the first held item whose Uid is listed. With items 4 and 9
                // held and a list containing only 9, it returns true when it reaches item 9.
                if (uids->Contains(item.Uid))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
