using System;
using System.Windows;
using System.Windows.Media;

namespace Velmelia.Affinity.Resources.Schemes
{
    using Velmelia.Affinity;
    using Velmelia.Interop.Persona.Resources.Schemes;

    /// <summary>
    /// Derived classes supply raw values; this class converts colours, builds brushes and caches
    /// results.
    /// </summary>
    public abstract class DeferredResourceDictionaryBase : ResourceDictionary
    {
        protected override void OnGettingValue(object key, ref object value, out bool canCache)
        {
            var schemeKey = value as SchemeResourceKey;

            // Entries that are not scheme keys keep the normal dictionary behaviour, including its
            // own caching decision.
            if (schemeKey == null)
            {
                base.OnGettingValue(key, ref value, out canCache);
                return;
            }

            // The raw entry holds the key itself, so a dictionary key of the same
            // SchemeResourceKey means a dynamic lookup, and any other key means a static alias.
            if (key is SchemeResourceKey)
            {
                // If this method was called via a dynamic resource,
                // construct a new value accordingly.
                value = RealizeValue(schemeKey);
            }
            else
            {
                // If this method was called via a static resource,
                // look the value up through the scheme key itself so the
                // same shared value is returned on every access.
                value = base[schemeKey];
            }

            // Cache the result regardless as we want the calling infrastructure
            // to maintain strong references to the returned values.
            canCache = true;
        }

        private object RealizeValue(SchemeResourceKey key)
        {
            if (key.KeyType == SchemeResourceKeyType.Scalar)
                return this.GetScalarValue(key);
            if (key.KeyType == SchemeResourceKeyType.Thickness)
                return this.GetThicknessValue(key);

            // Anything that is neither scalar nor thickness is taken as a colour or brush key, so
            // a new key type must be handled above this line.
            var color = this.GetRgbaColorValue(key).ToColorFromRgba();

            if (IsBrushKeyType(key.KeyType))
            {
                var brush = new SolidColorBrush(color);
                // Freezing makes the cached brush read-only and usable across threads, which a
                // shared brush needs.
                brush.Freeze();
                return brush;
            }

            return color;
        }

        /// <summary>
        /// The colour slot of a colour or brush kind: 1, the entry's foreground, for the text kinds
        /// (and the fixed ones), 0, its background, for the others; scalar and thickness keys
        /// throw.
        /// </summary>
        protected static uint GetColorType(SchemeResourceKeyType keyType)
        {
            switch (keyType)
            {
                case SchemeResourceKeyType.FixedColor:
                case SchemeResourceKeyType.FixedBrush:
                case SchemeResourceKeyType.ForegroundColor:
                case SchemeResourceKeyType.ForegroundBrush:
                case SchemeResourceKeyType.Foreground:
                case SchemeResourceKeyType.Color:
                case SchemeResourceKeyType.ColourText:
                case SchemeResourceKeyType.ControlBrushText:
                case SchemeResourceKeyType.DocumentColorAsBrush:
                case SchemeResourceKeyType.LocalColour:
                case SchemeResourceKeyType.Mutable:
                case SchemeResourceKeyType.SolidColorBrush:
                    return 1;

                case SchemeResourceKeyType.MappedColor:
                case SchemeResourceKeyType.MappedBrush:
                case SchemeResourceKeyType.BackgroundColor:
                case SchemeResourceKeyType.BackgroundBrush:
                case SchemeResourceKeyType.Brush:
                case SchemeResourceKeyType.Colour:
                case SchemeResourceKeyType.ControlBrush:
                case SchemeResourceKeyType.Immutable:
                case SchemeResourceKeyType.Panel:
                case SchemeResourceKeyType.Unknown:
                    return 0;

                default:
                    throw new ArgumentException("Unrecognized key type enumeration value", nameof(keyType));
            }
        }

        /// <summary>
        /// Every colour-bearing kind gives a brush but those that name a plain colour.
        /// </summary>
        private static bool IsBrushKeyType(SchemeResourceKeyType keyType)
        {
            switch (keyType)
            {
                case SchemeResourceKeyType.FixedColor:
                case SchemeResourceKeyType.MappedColor:
                case SchemeResourceKeyType.Colour:
                case SchemeResourceKeyType.ColourText:
                case SchemeResourceKeyType.LocalColour:
                case SchemeResourceKeyType.Unknown:
                    return false;

                default:
                    return true;
            }
        }

        protected abstract uint GetRgbaColorValue(SchemeResourceKey key);
        protected abstract double GetScalarValue(SchemeResourceKey key);
        protected abstract Thickness GetThicknessValue(SchemeResourceKey key);
    }
}
