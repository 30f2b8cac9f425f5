namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// A context bar item that opens a popup for the drawing scale.
    /// </summary>
    public class DrawingScalePopupContextBarItem : ContextBarItem
    {
        public DrawingScalePopupContextBarItem()
        {
        }
    }
}
