using System;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Represents the data for an inner glow filter effect.
    /// </summary>
    public class EffectsDataSourceItemInnerGlow : InnerGlowItemBase
    {
        /// <summary>
        /// Returns the effect type that this data object represents.
        /// </summary>
        public override FilterEffectsChangedNotification.EffectType GetEffectType() { return FilterEffectsChangedNotification.EffectType.InnerGlow; }

        /// <summary>
        /// Constructs a effects data inner glow object.
        /// </summary>
        /// <param name="parent">The effects data source that's creating this object.</param>
        /// <param name="title">The title of this filter.</param>
        /// <param name="compact">A bool indicating whether to create params from the compact or full list.</param>
        public EffectsDataSourceItemInnerGlow(EffectsDataSource parent, String title, bool compact) : base(parent, title, compact, false, 0)
        {
            // Mirrors the outer glow lists, except the full list here gains a sixth param for
            // starting from the centre.
            if (compact)
            {
                // Compact list holds three params, colour first, and has no centre setting, so the
                // centre option exists only in the full list.
                this.Params.Add(new EffectsDataSourceItemColourParam(this));
                this.Params.Add(new EffectsDataSourceItemOpacityParam(this));
                this.Params.Add(new EffectsDataSourceItemRadiusParam(this));
            }
            else
            {
                this.Params.Add(new EffectsDataSourceItemBlendModesParam(this));
                this.Params.Add(new EffectsDataSourceItemOpacityParam(this));
                this.Params.Add(new EffectsDataSourceItemRadiusParam(this));
                this.Params.Add(new EffectsDataSourceItemIntensityParam(this));
                this.Params.Add(new EffectsDataSourceItemColourParam(this));
                // Added last, after colour, so the first five positions line up with the outer
                // glow full list.
                this.Params.Add(new EffectsDataSourceItemIsCentreParam(this));
            }
            // Keeps this instance reachable until all params have been constructed and added.
            GC.KeepAlive(this);
        }
    }
}
