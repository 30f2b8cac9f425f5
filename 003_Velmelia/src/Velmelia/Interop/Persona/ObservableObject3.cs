namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// A reflected item base for items that act when used, such as buttons: the fields,
    /// notification and hooks of ReflectedItemBase, and the action the item runs.
    /// </summary>
    public abstract class ObservableObject3 : ReflectedItemBase
    {
        /// <summary>
        /// Runs the item's action; empty here, an item that acts overrides it.
        /// </summary>
        protected virtual void Execute(object parameter)
        {
        }
    }
}
