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
        /// Fixed kinds map to 1 and mapped kinds to 0, and a brush shares its colour's code; scalar
        /// and thickness keys throw.
        /// </summary>
        protected static uint GetColorType(SchemeResourceKeyType keyType)
        {
            switch (keyType)
            {
                case SchemeResourceKeyType.FixedColor:
                case SchemeResourceKeyType.FixedBrush:
                    return 1;

                case SchemeResourceKeyType.MappedColor:
                case SchemeResourceKeyType.MappedBrush:
                    return 0;

                default:
                    throw new ArgumentException("Unrecognized key type enumeration value", nameof(keyType));
            }
        }

        private static bool IsBrushKeyType(SchemeResourceKeyType keyType)
        {
            return keyType == SchemeResourceKeyType.MappedBrush || keyType == SchemeResourceKeyType.FixedBrush;
        }

        protected abstract uint GetRgbaColorValue(SchemeResourceKey key);
        protected abstract double GetScalarValue(SchemeResourceKey key);
        protected abstract Thickness GetThicknessValue(SchemeResourceKey key);
    }
}
