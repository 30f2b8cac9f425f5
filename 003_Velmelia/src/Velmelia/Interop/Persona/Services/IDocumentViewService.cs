using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Services
{
    /// <summary>
    /// Keeps the open document views and which of them is current, and opens documents and books
    /// into new views.
    /// </summary>
    public interface IDocumentViewService : IService
    {
        /// <summary>
        /// Raised when another view becomes current.
        /// </summary>
        event DocumentViewEventHandler CurrentViewChanged;

        IDocumentView CurrentView { get; set; }

        /// <summary>
        /// The document of the current view, or null when there is no view.
        /// </summary>
        Document CurrentDocument { get; }

        ObservableCollection<IDocumentView> Views { get; }

        ReadOnlyCollection<IDocumentView> GetViewsForDocument(Document document);

        /// <summary>
        /// Opens a second view onto the document of the given view.
        /// </summary>
        IDocumentView CreateNewView(IDocumentView view);

        void LoadDocument(string path, [MarshalAs(UnmanagedType.U1)] bool addToRecent, [MarshalAs(UnmanagedType.U1)] bool isSample, [MarshalAs(UnmanagedType.U1)] bool openAsUntitled);

        void LoadBook(string path);

        void CloseAllDocuments();
    }
}
