namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// The base of the items that hold an on/off option (a toggle button, a tag colour).
    /// </summary>
    public class BooleanReflectedItem : ReflectedValueItemBase
    {
    }
}
