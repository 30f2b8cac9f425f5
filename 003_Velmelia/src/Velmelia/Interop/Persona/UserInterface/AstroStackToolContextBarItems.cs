namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// Shared base of the context bar item sets of the astrophotography stacking tools.
    /// </summary>
    public abstract class AstroStackToolContextBarItems : ContextBarItems
    {
    }
}
