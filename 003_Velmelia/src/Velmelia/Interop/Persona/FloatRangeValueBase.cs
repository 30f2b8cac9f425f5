namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Base of FloatRangeValue: a reflected setting parameter whose value is a float within a range. The
    /// node, its notifications and PostSet come from ParameterBase; FloatRangeValue holds the value.
    /// </summary>
    public abstract class FloatRangeValueBase : ParameterBase
    {
    }
}
