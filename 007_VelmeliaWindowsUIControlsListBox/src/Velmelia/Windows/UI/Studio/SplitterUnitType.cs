namespace Velmelia.Windows.UI.Studio
{
    /// <summary>
    /// How a length of a studio object is measured along one axis. The page descriptors of the
    /// interop layer give these as numbers, in this order.
    /// </summary>
    public enum SplitterUnitType
    {
        /// <summary>The object takes the size its content asks for.</summary>
        Auto,
        /// <summary>A length in device independent pixels, which the user may change.</summary>
        Pixel,
        /// <summary>A length in pixels that stays as it is when the site resizes.</summary>
        Fixed,
        /// <summary>A share of the space left over, weighted by the value.</summary>
        Star,
        /// <summary>A share of the space left over, weighted by the value, as Star.</summary>
        Relative,
        /// <summary>The value is a percentage of the space of the site.</summary>
        Percent,
        /// <summary>The object takes all the space left over.</summary>
        Fill,
        /// <summary>The object starts at the value and stretches into the space left over.</summary>
        Stretch,
        /// <summary>The axis is not sized by the user; a stored value is not applied.</summary>
        NotSizable
    }
}
