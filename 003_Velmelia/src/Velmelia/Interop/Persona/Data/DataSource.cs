using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Base class of the data sources behind the dialogs, pages and panels: it finds services through
    /// the provider it is given, notifies property changes and tells its subclass when the current
    /// document changes.
    /// </summary>
    public abstract class DataSource : INotifyPropertyChanged, IDisposable
    {
        private readonly Velmelia.Interop.Persona.Services.IServiceProvider m_serviceProvider;
        private IDocumentViewService m_documentViewService;
        private Document m_document;
        private bool m_disposed;

        /// <summary>
        /// A data source that finds its services through the application.
        /// </summary>
        protected DataSource()
            : this(null)
        {
        }

        protected DataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
        {
            m_serviceProvider = serviceProvider;

            m_documentViewService = GetService<IDocumentViewService>();
            if (m_documentViewService != null)
            {
                m_document = m_documentViewService.CurrentDocument;
                m_documentViewService.CurrentViewChanged += DocumentViewService_CurrentViewChanged;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The service registered as T, or null when there is none. Without a provider the
        /// application's services are asked.
        /// </summary>
        public T GetService<T>() where T : class, IService
        {
            Velmelia.Interop.Persona.Services.IServiceProvider provider = GetServiceProvider();
            T result = provider != null ? provider.GetService<T>() : null;
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// The provider the data source was given, or the application when it was given none.
        /// </summary>
        public Velmelia.Interop.Persona.Services.IServiceProvider GetServiceProvider()
        {
            return m_serviceProvider ?? GetApplication();
        }

        /// <summary>
        /// The running application, asked only when the data source was given no provider, so a
        /// data source given one loads no WPF type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Velmelia.Interop.Persona.Services.IServiceProvider GetApplication()
        {
            return Application.Current;
        }

        /// <summary>
        /// The tool of the current view, or null when there is no view.
        /// </summary>
        protected Tool GetCurrentTool()
        {
            IDocumentViewService documentViewService = GetService<IDocumentViewService>();
            IDocumentView currentView = documentViewService != null ? documentViewService.CurrentView : null;
            return currentView != null ? currentView.Tool : null;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Called when the view that becomes current shows another document than before.
        /// </summary>
        protected virtual void OnDocumentChanged()
        {
        }

        private void DocumentViewService_CurrentViewChanged(object sender, DocumentViewEventArgs e)
        {
            Document document = e.DocumentView != null ? e.DocumentView.Document : null;
            if (!object.Equals(m_document, document))
            {
                m_document = document;
                OnDocumentChanged();
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (m_disposed)
                return;
            m_disposed = true;

            if (disposing && m_documentViewService != null)
            {
                m_documentViewService.CurrentViewChanged -= DocumentViewService_CurrentViewChanged;
                m_documentViewService = null;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
