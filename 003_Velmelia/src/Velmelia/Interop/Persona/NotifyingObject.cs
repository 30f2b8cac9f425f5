namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// A reflected item base: the fields, notification and hooks of ReflectedItemBase.
    /// </summary>
    public abstract class NotifyingObject : ReflectedItemBase
    {
    }
}
