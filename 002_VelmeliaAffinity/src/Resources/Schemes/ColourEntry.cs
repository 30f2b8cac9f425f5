using Velmelia.Interop.Persona.Resources.Schemes;
using System;
using System.Windows;
using System.Windows.Media;

namespace Velmelia.Affinity.Resources.Schemes
{
    /// <summary>
    /// An entry holds colours, a bounded scalar or a thickness, depending on the constructor used;
    /// the other fields stay unset.
    /// </summary>
    public class SchemeColourEntry : ISchemeColourEntry
    {
        private uint background;
        private uint foreground;

        public uint Background { get => background; protected set => background = value; }
        public uint Foreground { get => foreground; protected set => foreground = value; }
        private double? scalar;
        private double? minscalar;
        private double? maxscalar;
        private double? defaultscalar;
        private Thickness? thickness;

        /// <summary>
        /// Unset values read as 0 or an empty Thickness, so check HasScalar or HasThickness before
        /// trusting them.
        /// </summary>
        public double Scalar { get => scalar ?? default; set => scalar = value; }
        public double MinScalar { get => minscalar ?? default; }
        public double MaxScalar { get => maxscalar ?? default; }
        public double DefaultScalar { get => defaultscalar ?? default; }
        public Thickness Thickness { get => thickness ?? default; }

        public bool HasScalar { get => scalar != null; }
        public bool HasThickness { get => thickness != null; }

        public SchemeColourEntry(uint background, uint foreground)
        {
            this.background = background;
            this.foreground = foreground;
        }

        /// <summary>
        /// Scalar for a schemed property defaulting to `0.5` and ranging from `0 to 1`.
        /// </summary>
        /// <param name="scalar">Value of scalar to initialize with.</param>
        public SchemeColourEntry(double scalar)
        {
            this.scalar = scalar;
            this.minscalar = 0;
            this.maxscalar = 1;
            this.defaultscalar = 0.5;
        }

        /// <summary>
        /// Scalar for a schemed property defaulting to `def` ranging from `min` to `max`.
        /// </summary>
        /// <param name="scalar">Value of scalar to initialize with.</param>
        /// <param name="min">Minimum value of scalar.</param>
        /// <param name="max">Maximum value of scalar.</param>
        /// <param name="def">Default value of scalar.</param>
        public SchemeColourEntry(double scalar, double min, double max, double def)
        {
            // Nothing checks that min <= def <= max, or that the initial scalar lies in range.
            this.scalar = scalar;
            this.minscalar = min;
            this.maxscalar = max;
            this.defaultscalar = def;
        }

        public SchemeColourEntry(Thickness thickness)
        {
            this.thickness = thickness;
        }

        public void SetScalar(double value)
        {
            // An out-of-range value resets to the default rather than clamping: with range 0 to 1
            // and default 0.5, setting 1.2 gives 0.5. When no range is set, both comparisons are
            // false and any value is accepted.
            if (value < minscalar || value > maxscalar)
            {
                scalar = DefaultScalar;
                return;
            }
            scalar = value;
        }

        public virtual uint GetBackground(IColourScheme scheme) => background;
    }

    public class SystemAccentSchemeColourEntry : SchemeColourEntry
    {
        public SystemAccentSchemeColourEntry(uint background, uint foreground) : base(background, foreground)
        {

        }

        /// <summary>
        /// Defines a system-coloured entry with desaturation/saturation.
        /// </summary>
        /// <param name="scalar">
        ///     Value of scalar to initialize with.
        ///     <list type="bullet">
        ///         <item>
        ///             Negative values for desaturation
        ///         </item>
        ///         <item>
        ///             Positive values for saturation
        ///         </item>
        ///     </list>
        /// </param>
        public SystemAccentSchemeColourEntry(uint background, uint foreground, double scalar) : base(background, foreground)
        {
            // The property setter skips the range check, and this entry has no range anyway.
            Scalar = scalar;
        }

        public override uint GetBackground(IColourScheme scheme)
        {
            Color color = base.GetBackground(scheme).ToColorFromRgba();
            if (scheme.AccentColourMode == SchemeAccentColour.System)
            {
                try
                {
                    // If this read throws, the stored background colour is kept.
                    color = System.Windows.SystemParameters.WindowGlassColor;
                }
                catch (Exception)
                {

                }
            }
            else if (scheme.AccentColourMode == SchemeAccentColour.UserDefined)
            {
                color = scheme.AccentColour.ToColorFromRgba();
            }
            // Saturation applies in every mode, including the stored-colour fallback.
            color = color.ApplySat(Scalar);
            return color.ToRgbaFromColor();
        }
    }
}
