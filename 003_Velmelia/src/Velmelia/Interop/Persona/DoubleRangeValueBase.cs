namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Base of DoubleRangeValue: a reflected setting parameter whose value is a double within a range. The
    /// node, its notifications and PostSet come from ParameterBase; DoubleRangeValue holds the value.
    /// </summary>
    public abstract class DoubleRangeValueBase : ParameterBase
    {
    }
}
