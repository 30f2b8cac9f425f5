namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// A label shown beside a value. The value's type differs between implementers (a unit value,
    /// a string), so only the label is common.
    /// </summary>
    public interface ILabelValuePair
    {
        string Label { get; }
    }
}
