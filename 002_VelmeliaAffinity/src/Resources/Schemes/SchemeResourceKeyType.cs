namespace Velmelia.Affinity.Resources.Schemes
{
    /// <summary>
    /// Defines the types of value that a resource can return.
    /// </summary>
    public enum SchemeResourceKeyType
    {
        /// <summary>
        /// A foreground colour. This type will return a SolidColorBrush.
        /// </summary>
        ForegroundColor,
        /// <summary>
        /// A background colour. This type will return a SolidColorBrush.
        /// </summary>
        BackgroundColor,
        /// <summary>
        /// A foregound brush. This type will return a Brush object e.g. RadialGradientBrush.
        /// </summary>
        ForegroundBrush,
        /// <summary>
        /// A background brush. This type will return a Brush object e.g. RadialGradientBrush.
        /// </summary>
        BackgroundBrush
    }
}
