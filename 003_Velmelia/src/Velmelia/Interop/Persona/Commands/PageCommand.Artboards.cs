using System;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Commands
{
    public abstract partial class PageCommand
    {
        /// <summary>
        /// True when the document of the context view, or of the current view when there is no
        /// context view, has artboards; false when there is no document.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        protected bool HasArtboards()
        {
            IDocumentView view = m_contextView != null ? m_contextView : GetCurrentView();
            Document document = view != null ? view.Document : null;
            bool result = document != null && document.HasArtboards;
            GC.KeepAlive(this);
            return result;
        }
    }
}
