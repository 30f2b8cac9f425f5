using System;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Represents the data for an outer glow filter effect.
    /// </summary>
    public class EffectsDataSourceItemOuterGlow : OuterGlowItemBase
    {
        /// <summary>
        /// Returns the effect type that this data object represents.
        /// </summary>
        public override FilterEffectsChangedNotification.EffectType GetEffectType() { return FilterEffectsChangedNotification.EffectType.OuterGlow; }

        /// <summary>
        /// Constructs a effects data outer glow object.
        /// </summary>
        /// <param name="parent">The effects data source that's creating this object.</param>
        /// <param name="title">The title of this filter.</param>
        /// <param name="compact">A bool indicating whether to create params from the compact or full list.</param>
        public EffectsDataSourceItemOuterGlow(EffectsDataSource parent, String title, bool compact) : base(parent, title, compact, false, 0)
        {
            // The compact flag picks the list once at construction; the params are never rebuilt,
            // so switching lists needs a new object.
            if (compact)
            {
                // Compact list holds exactly three params, colour first, so any index-based lookup
                // sees a different order than the full list.
                this.Params.Add(new EffectsDataSourceItemColourParam(this));
                this.Params.Add(new EffectsDataSourceItemOpacityParam(this));
                this.Params.Add(new EffectsDataSourceItemRadiusParam(this));
            }
            else
            {
                // Full list holds five params with blend mode first and colour last; adding or
                // reordering here shifts every later index.
                this.Params.Add(new EffectsDataSourceItemBlendModesParam(this));
                this.Params.Add(new EffectsDataSourceItemOpacityParam(this));
                this.Params.Add(new EffectsDataSourceItemRadiusParam(this));
                this.Params.Add(new EffectsDataSourceItemIntensityParam(this));
                this.Params.Add(new EffectsDataSourceItemColourParam(this));
            }
            // Keeps this instance reachable until the params above have all been built and added.
            GC.KeepAlive(this);
        }
    }
}
