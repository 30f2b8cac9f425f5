using System.Windows.Controls;

namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// The scroll viewer that a document view sits in; the engine finds it by walking up from an
    /// element of the view (Module1.FindDocumentViewAncestor).
    /// </summary>
    public class DocumentViewScrollView : ScrollViewer
    {
    }
}
