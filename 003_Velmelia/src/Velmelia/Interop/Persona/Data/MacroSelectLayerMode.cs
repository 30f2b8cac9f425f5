namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// How a macro step picks the layer it works on: by name, or relative to the current layer,
    /// or from the top or bottom of the layers.
    /// </summary>
    public enum MacroSelectLayerMode
    {
        NodeNamed = 0,
        Parent = 1,
        Sibling = 2,
        Child = 3,
        AbsoluteTop = 4,
        AbsoluteBottom = 5,
    }
}
