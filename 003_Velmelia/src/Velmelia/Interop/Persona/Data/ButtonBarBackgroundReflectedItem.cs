namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Represents a background that is behind the button bar
    /// </summary>
    public class ButtonBarBackgroundReflectedItem : ReflectedCustomPlaceholderItem
    {
        /// <summary>
        /// Holds no state of its own; everything comes from ReflectedCustomPlaceholderItem.
        /// </summary>
        public ButtonBarBackgroundReflectedItem()
        { }
    }
}
