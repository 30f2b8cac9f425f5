/*
 * An empty WPF ContextMenu subclass, which serves as the menu type for the typography previews.
 */
namespace Velmelia.Interop.Persona.Data
{
    public class PreviewContextMenu : System.Windows.Controls.ContextMenu
    {
    }
}
