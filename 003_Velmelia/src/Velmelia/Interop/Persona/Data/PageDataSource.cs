using Velmelia.Interop.Persona.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// An abstract data source with built-in properties for accessing the current document and view.
    /// </summary>
    public abstract class PageDataSource : INotifyPropertyChanged, IDisposable
    {
        PropertyChangedEventHandler m_propertyChanged;
        /// <summary>
        /// The document view associated with this data source.
        /// </summary>
        IDocumentView m_currentView;
        bool m_isDisposed;

        /// <summary>
        /// Constructs a new <see cref="PageDataSource"/>.
        /// </summary>
        protected PageDataSource()
        {
            IDocumentViewService viewService = Application.Current.GetService<IDocumentViewService>();
            m_currentView = viewService.CurrentView;

            if (m_currentView != null)
            {
                m_currentView.PropertyChanged += new PropertyChangedEventHandler(DocumentView_PropertyChanged);
                m_currentView.Ready += new EventHandler(DocumentView_Ready);
            }

            viewService.CurrentViewChanged += new DocumentViewEventHandler(DocumentViewService_CurrentViewChanged);
            // Keeps this instance reachable until the constructor has finished subscribing.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the view associated with this data source.
        /// </summary>
        public virtual IDocumentView CurrentView => m_currentView;

        /// <summary>
        /// Gets the current document for the currently active view.
        /// </summary>
        public Document CurrentDocument
        {
            get
            {
                // Null when there is no active view.
                Document value = m_currentView?.Document;
                GC.KeepAlive(this);
                return value;
            }
        }

        /// <summary>
        /// Gets the selection associated with the currently active document.
        /// </summary>
        public DocumentSelection CurrentSelection => GetCurrentSelection();

        /// <summary>
        /// Gets whether or not the document viewer has an active document.
        /// </summary>
        public bool HasDocument => CurrentDocument != null ? true : false;

        /// <summary>
        /// Gets whether or not the active document has a selection.
        /// </summary>
        public bool HasSelection => GetCurrentSelection() != null ? true : false;

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_propertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_propertyChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_propertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_propertyChanged, value);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event.
        /// </summary>
        [SpecialName]
        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // Copied to a local so a handler removed on another thread between the check and the
            // call cannot leave a null delegate to invoke.
            PropertyChangedEventHandler handler = m_propertyChanged;
            if (handler != null)
                handler(value0, value1);
            return;
        }

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event.
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Gets the document selection for the currently active document.
        /// </summary>
        protected DocumentSelection GetCurrentSelection()
        {
            Document doc = CurrentDocument;
            DocumentSelection selection = doc != null ? doc.Selection : null;
            GC.KeepAlive(this);
            return selection;
        }

        /// <summary>
        /// Called when the current document has changed.
        /// </summary>
        protected virtual void OnCurrentDocumentChanged()
        {
            // Selection, HasDocument and HasSelection all derive from the document, so all four
            // are raised together.
            OnPropertyChanged("CurrentDocument");
            OnPropertyChanged("HasDocument");
            OnPropertyChanged("CurrentSelection");
            OnPropertyChanged("HasSelection");
        }

        /// <summary>
        /// Called when the current document view has changed.
        /// </summary>
        protected virtual void OnCurrentViewChanged(IDocumentView oldView)
        {
            if (oldView != null)
            {
                // A new delegate instance still removes the earlier subscription, since delegates
                // compare equal by target and method.
                oldView.PropertyChanged -= new PropertyChangedEventHandler(DocumentView_PropertyChanged);
                oldView.Ready -= new EventHandler(DocumentView_Ready);
            }

            IDocumentView view = m_currentView;

            if (view != null)
            {
                view.PropertyChanged += new PropertyChangedEventHandler(DocumentView_PropertyChanged);
                view.Ready += new EventHandler(DocumentView_Ready);
            }

            OnCurrentDocumentChanged();
        }

        /// <summary>
        /// Called when the current document is ready.
        /// </summary>
        protected virtual void OnCurrentViewReady()
        {
        }

        /// <summary>
        /// Gets whether or not this data source is disposed.
        /// </summary>
        protected virtual bool IsDisposed => m_isDisposed;

        void DocumentView_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A null or empty property name means all properties changed, so it is treated like a
            // Document change.
            if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == "Document")
                OnCurrentDocumentChanged();
        }

        void DocumentView_Ready(object sender, EventArgs e)
        {
            OnCurrentViewReady();
        }

        void DocumentViewService_CurrentViewChanged(object sender, DocumentViewEventArgs e)
        {
            // Once disposed, view switches from the service are ignored, so no handlers get
            // attached to a new view.
            if (!m_isDisposed)
            {
                IDocumentView oldView;

                // The view is unchanged when both are null or the current one equals the new one;
                // returning here raises no notifications and leaves handlers as they are.
                if (m_currentView == null ? e.DocumentView == null : m_currentView.Equals(e.DocumentView))
                    return;

                // The old view is captured before the field is overwritten, and the field must
                // hold the new view before OnCurrentViewChanged runs, since that method unhooks
                // oldView and hooks whatever m_currentView now holds.
                oldView = m_currentView;
                m_currentView = e.DocumentView;
                OnCurrentViewChanged(oldView);
                // Raised last, after the document, selection and Has* notifications from
                // OnCurrentViewChanged.
                OnPropertyChanged("CurrentView");
            }
        }

        /// <summary>
        /// Releases all resources used by the <see cref="PageDataSource"/>.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // When disposing is false nothing is released.
            if (disposing)
            {
                if (m_currentView != null)
                {
                    m_currentView.PropertyChanged -= new PropertyChangedEventHandler(DocumentView_PropertyChanged);
                    m_currentView.Ready -= new EventHandler(DocumentView_Ready);
                }

                // Unsubscribing from the service releases its reference to this instance through
                // the handler.
                Application.Current.GetService<IDocumentViewService>().CurrentViewChanged -= new DocumentViewEventHandler(DocumentViewService_CurrentViewChanged);
                // With the view cleared, CurrentDocument and CurrentSelection return null and
                // HasDocument and HasSelection return false.
                m_currentView = null;
                m_isDisposed = true;
            }
        }

        /// <summary>
        /// Releases all resources used by the <see cref="PageDataSource"/>.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
