namespace Velmelia.Interop.Persona.Controls
{
    /// <summary>
    /// The settings of an HSL wheel or bar, which the hue-range and HSL panels hold and hand to
    /// the wheel. They compare by reference.
    /// </summary>
    public class HSLParams
    {
    }
}
