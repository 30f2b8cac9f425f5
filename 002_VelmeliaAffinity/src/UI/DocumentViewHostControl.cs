using System.Windows.Controls;

namespace Velmelia.Affinity.UI
{
    /// <summary>
    /// The control in a document window that holds the document views. The pinning manager
    /// follows its size, so the windows pinned to it move when it is resized.
    /// </summary>
    public class DocumentViewHostControl : ContentControl
    {
    }
}
