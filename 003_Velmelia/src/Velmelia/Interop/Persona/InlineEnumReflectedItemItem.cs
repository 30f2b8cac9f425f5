namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// A choice of an enumeration that a menu shows in line with the other items rather than as an
    /// entry of the enumeration's submenu (EnumReflectedItemItem).
    /// </summary>
    public class InlineEnumReflectedItemItem : ReflectedItemBase
    {
    }
}
