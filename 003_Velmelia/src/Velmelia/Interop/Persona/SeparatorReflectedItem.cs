namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// An item that only separates the items either side of it, such as a line in a context menu.
    /// </summary>
    public class SeparatorReflectedItem : ReflectedItemBase
    {
    }
}
