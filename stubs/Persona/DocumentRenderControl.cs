// Stands in for the native engine (Persona): the control in which the engine renders a document
// view. The engine and its renderer are not rebuilt here.

namespace Velmelia.Interop.Persona
{
    public class DocumentRenderControl : System.Windows.Controls.Control
    {
    }
}
