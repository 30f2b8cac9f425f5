namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// A context bar item that only separates the items either side of it; when the context bar
    /// runs out of room it is hidden rather than moved to the overflow.
    /// </summary>
    public class SeparatorContextBarItem : ContextBarItem
    {
        public SeparatorContextBarItem()
        {
        }
    }
}
