namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// Shared base of the context bar item sets of the shape tools; each shape names its own tool.
    /// </summary>
    public abstract class ShapeToolContextBarItems : ContextBarItems
    {
    }
}
