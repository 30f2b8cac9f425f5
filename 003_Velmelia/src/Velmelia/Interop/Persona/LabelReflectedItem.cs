namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// An item shown as a label, such as a table column's header.
    /// </summary>
    public class LabelReflectedItem : ReflectedLabelBase
    {
    }
}
