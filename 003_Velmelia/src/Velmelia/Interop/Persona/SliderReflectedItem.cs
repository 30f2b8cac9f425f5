namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// A reflected item whose value is set with a slider.
    /// </summary>
    public class SliderReflectedItem : ReflectedValueItemBase
    {
    }
}
