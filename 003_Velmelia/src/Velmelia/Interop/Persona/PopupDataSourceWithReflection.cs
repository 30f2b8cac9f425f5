/*
 * Exposes a dictionary of reflected items to bindings and rebuilds or updates it as native
 * notifications arrive. Start and a changed item list both dispose the current dictionary and
 * enumerate again, while Stop only disposes it. Value and value-list changes pass a native uid
 * list on to targeted update methods. Teardown frees the native callback helper, unhooks the
 * interop notification and clears the dictionary. Dispose runs the base first and then the
 * observer and controller.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.Services;

#pragma warning disable 109, 628, 1591

namespace Velmelia.Interop.Persona
{
    namespace Data
    {
        public partial class PopupDataSourceWithReflection : Data.DisposableObject, INotifyPropertyChanged, IUIControllerDataSource
        {
            private readonly ReflectionController m_controller;
            /// <summary>
            /// Starts null and is set back to null by ClearReflection, so Reflecteds can return
            /// null.
            /// </summary>
            private ReflectedGroupedDictionary m_reflecteds;
            private readonly PopupCallbackHolder m_observer;

            public virtual event PropertyChangedEventHandler PropertyChanged;

            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    // The nested try/finally blocks make the observer and the controller be
                    // disposed even if base disposal or the observer's own disposal throws.
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            ((IDisposable) this.m_observer).Dispose();
                        }
                        finally
                        {
                            ((IDisposable) this.m_controller).Dispose();
                        }
                    }
                }
                else
                {
                    // On the finalizer path only the base is called, and the observer and
                    // controller are left untouched.
                    base.Dispose(false);
                }
            }

            // <summary>
            // <para>Start pumping updates.</para>
            // </summary>
            public void Start()
            {
                OnReflectedItemsChanged ();
            }

            // <summary>
            // <para>Stop pumping updates.</para>
            // </summary>
            public void Stop()
            {
                ClearReflection ();
            }

            // <summary>
            // <para>Called when the item list has changed.</para>
            // </summary>
            public virtual void OnReflectedItemsChanged()
            {
                // Clearing first disposes the old dictionary and its items before
                // EnumerateReflecteds runs, so no entry from the previous list is kept.
                ClearReflection ();
                EnumerateReflecteds ();
            }

            // <summary>
            // <para>Called when the values of the items in a list have changed.</para>
            // </summary>
            public virtual unsafe void OnReflectedValuesChanged(NativeLayouts.UidList* uids)
            {
                UpdateReflection (uids);
            }

            // <summary>
            // <para>Called when the value lists of the items have changed.</para>
            // </summary>
            public virtual unsafe void OnReflectedValueListsChanged(NativeLayouts.UidList* uids)
            {
                InitialiseReflection (uids);
            }

            protected void InstallNotifications([MarshalAs(UnmanagedType.U1)] bool install)
            {
                // Looks the service up on every call; if it is absent, nothing is added or
                // removed. Each install adds OnNotify once more, so installs and uninstalls must
                // be paired.
                var service = Application.Current.GetService<InteropService>();
                
                if (install)
                {
                    if (service != null)
                        service.Notify += OnNotify;
                }
                else
                {
                    if (service != null)
                        service.Notify -= OnNotify;
                }
            }

            protected void ClearReflection()
            {
                if (m_reflecteds != null)
                {
                    // Items are disposed before the dictionary itself. The field is then nulled so
                    // that a repeated call does nothing.
                    m_reflecteds.DisposeItems (true);
                    ((IDisposable) m_reflecteds).Dispose ();
                    m_reflecteds = null;
                }
            }

            public virtual ReflectedDictionary Reflecteds
            {
                get
                {
                    return m_reflecteds;
                }
            }

            protected override unsafe void DisposeManagedResources()
            {
                // Assigning null frees the native callback helper before the notification is
                // removed and the dictionary is cleared.
                m_observer.op_Assign(null);
                InstallNotifications( false );
                
                ClearReflection ();
            }

            protected virtual void RaisePropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                // Copying the delegate to a local keeps a handler removed between the check and
                // the call from causing a null invocation.
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                {
                    handler(sender, e);
                }
            }

            // <summary>
            // <para>Raises the Persona.Data.PopupDataSourceWithReflection.PropertyChanged event.</para>
            // </summary>

            protected virtual void OnPropertyChanged(string propertyName)
            {
                RaisePropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
