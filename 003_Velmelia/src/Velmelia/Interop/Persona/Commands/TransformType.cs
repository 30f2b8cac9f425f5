namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// The transform that a GroupTransformCommand applies along one axis.
    /// </summary>
    public enum TransformType
    {
    }
}
