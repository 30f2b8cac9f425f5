namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// A reflected item that shows the preview of a spread, as the page setup and add-master
    /// dialogs show it; it takes no input.
    /// </summary>
    public class SpreadPreviewReflectedItem : ReflectedLabelBase
    {
    }
}
