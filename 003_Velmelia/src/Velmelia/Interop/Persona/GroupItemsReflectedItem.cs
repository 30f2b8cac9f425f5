namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// An item that stands for a group of items, such as a row of a layout table.
    /// </summary>
    public class GroupItemsReflectedItem : ReflectedItemBase
    {
    }
}
