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
        BackgroundBrush,
        /// <summary>
        /// A brush taken from the scheme.
        /// </summary>
        Brush,
        /// <summary>
        /// A text colour taken from the scheme, handed out as a brush.
        /// </summary>
        Color,
        /// <summary>
        /// A colour taken from the scheme.
        /// </summary>
        Colour,
        /// <summary>
        /// A text colour taken from the scheme.
        /// </summary>
        ColourText,
        /// <summary>
        /// A brush for a control taken from the scheme.
        /// </summary>
        ControlBrush,
        /// <summary>
        /// A text brush for a control taken from the scheme.
        /// </summary>
        ControlBrushText,
        /// <summary>
        /// A document colour handed out as a brush.
        /// </summary>
        DocumentColorAsBrush,
        /// <summary>
        /// A colour that does not follow the scheme's mapping.
        /// </summary>
        FixedColor,
        /// <summary>
        /// A brush that does not follow the scheme's mapping.
        /// </summary>
        FixedBrush,
        /// <summary>
        /// A colour that follows the scheme's mapping.
        /// </summary>
        MappedColor,
        /// <summary>
        /// A brush that follows the scheme's mapping.
        /// </summary>
        MappedBrush,
        /// <summary>
        /// A foreground brush taken from the scheme.
        /// </summary>
        Foreground,
        /// <summary>
        /// A brush of an entry's background taken from the scheme.
        /// </summary>
        Immutable,
        /// <summary>
        /// A brush of an entry's foreground (text) taken from the scheme.
        /// </summary>
        Mutable,
        /// <summary>
        /// A colour kept by the caller.
        /// </summary>
        LocalColour,
        /// <summary>
        /// A panel brush taken from the scheme.
        /// </summary>
        Panel,
        /// <summary>
        /// A solid colour brush taken from the scheme.
        /// </summary>
        SolidColorBrush,
        /// <summary>
        /// A number. This type will return a double.
        /// </summary>
        Scalar,
        /// <summary>
        /// A thickness. This type will return a Thickness.
        /// </summary>
        Thickness,
        /// <summary>
        /// A value of no known kind, taken as the colour of the entry's background.
        /// </summary>
        Unknown
    }
}
