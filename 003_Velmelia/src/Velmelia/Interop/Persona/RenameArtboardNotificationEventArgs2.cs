using System.ComponentModel;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// The engine's request to rename an artboard, as the interop service's own handler receives
    /// it; the handler answers it by opening the rename dialog.
    /// </summary>
    public class RenameArtboardNotificationEventArgs2 : HandledEventArgs
    {
    }
}
