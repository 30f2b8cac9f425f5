using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;

namespace Velmelia.Affinity.Services
{
    /// <summary>
    /// Keeps the open document views and which of them is current, and has the engine open
    /// documents and books; the views that the engine makes for them are added to Views. An opened
    /// file goes to the recent files unless it is a sample.
    /// </summary>
    public class DocumentViewService : IDocumentViewService
    {
        private readonly ObservableCollection<IDocumentView> m_views = new ObservableCollection<IDocumentView>();
        private IDocumentView m_currentView;

        public event DocumentViewEventHandler CurrentViewChanged;

        public DocumentViewService()
        {
            // A view that closes stops being current.
            m_views.CollectionChanged += (sender, e) =>
            {
                if (m_currentView != null && !m_views.Contains(m_currentView))
                {
                    CurrentView = m_views.LastOrDefault();
                }
            };
        }

        public ObservableCollection<IDocumentView> Views => m_views;

        public IDocumentView CurrentView
        {
            get { return m_currentView; }
            set
            {
                if (!ReferenceEquals(m_currentView, value))
                {
                    m_currentView = value;
                    CurrentViewChanged?.Invoke(this, new DocumentViewEventArgs(value));
                }
            }
        }

        public Document CurrentDocument => m_currentView?.Document;

        public ReadOnlyCollection<IDocumentView> GetViewsForDocument(Document document)
        {
            return m_views.Where(view => document != null && ReferenceEquals(view.Document, document)).ToList().AsReadOnly();
        }

        /// <summary>
        /// Has the engine make another view of the view's document; the new view joins Views.
        /// </summary>
        public IDocumentView CreateNewView(IDocumentView view)
        {
            if (view == null)
            {
                throw new ArgumentNullException(nameof(view));
            }
            IDocumentView newView = DocumentLoader.CreateView(view);
            if (newView != null)
            {
                m_views.Add(newView);
            }
            return newView;
        }

        public void LoadDocument(string path, [MarshalAs(UnmanagedType.U1)] bool addToRecent, [MarshalAs(UnmanagedType.U1)] bool isSample, [MarshalAs(UnmanagedType.U1)] bool openAsUntitled)
        {
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("No document at " + path, path);
            }
            DocumentLoader.LoadDocument(path, isSample, openAsUntitled);
            Remember(path, addToRecent && !isSample);
        }

        public void LoadBook(string path)
        {
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("No book at " + path, path);
            }
            DocumentLoader.LoadBook(path);
            Remember(path, true);
        }

        /// <summary>
        /// The folder of the file is where the next open starts; the file joins the recent files.
        /// </summary>
        private static void Remember(string path, bool addToRecent)
        {
            Application.Current.GetSettings<IWindowSettings>().LastOpenDocumentPath = Path.GetDirectoryName(path);
            if (addToRecent)
            {
                Application.Current.GetSettings<IMruSettings>().AddPath(path, false);
            }
        }

        /// <summary>
        /// The view after the current one among the views, or before it when reversed, going round
        /// from the last to the first; from no current view, the first (or the last); none when
        /// there are no views.
        /// </summary>
        public static T GetNextView<T>(IList<T> views, T current, bool reverse)
        {
            if (views.Count == 0)
            {
                return default;
            }
            int index = views.IndexOf(current);
            if (index < 0 && reverse)
            {
                index = 0;
            }
            return views[(index + (reverse ? views.Count - 1 : 1)) % views.Count];
        }

        /// <summary>
        /// Has the engine close every view; it saves or asks about each document's changes, and
        /// each view that it closes leaves Views when the engine reports it.
        /// </summary>
        public void CloseAllDocuments()
        {
            foreach (IDocumentView view in m_views.ToList())
            {
                DocumentLoader.CloseView(view);
            }
        }
    }
}
