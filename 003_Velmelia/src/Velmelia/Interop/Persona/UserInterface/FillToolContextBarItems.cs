namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// Shared base of the context bar item sets of the fill tools (brush fill, pen fill, gradient).
    /// </summary>
    public abstract class FillToolContextBarItems : ContextBarItems
    {
    }
}
