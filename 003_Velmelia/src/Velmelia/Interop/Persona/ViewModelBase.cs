namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// A reflected item base for items that act as the view model of their own editor: the
    /// fields, notification and hooks of ReflectedItemBase.
    /// </summary>
    public abstract class ViewModelBase : ReflectedItemBase
    {
    }
}
