namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// A reflected item that offers a set of entries with one current entry.
    /// </summary>
    public abstract class ReflectableItem : ReflectedItemBase
    {
        /// <summary>
        /// Empty hook, called after a real change of the current entry, before PropertyChanged.
        /// </summary>
        protected virtual void OnCurrentItemChanged()
        {
        }
    }
}
