/*
 * Defines a gradient overlay effect item. Its constructor fills the inherited Params list based on
 * the compact flag, and GetEffectType reports its kind.
 */
using System;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    public class EffectsDataSourceItemGradientOverlay : EffectsDataSourceItemBase3
    {
        public EffectsDataSourceItemGradientOverlay(EffectsDataSource parent, string title, [MarshalAs(UnmanagedType.U1)] bool compact, int index)
          : base(parent, title, compact, true, index)
        {
            // Compact items get only an opacity parameter. Full items get blend mode, opacity and
            // gradient fill, in that order.
            if (compact)
            {
                Params.Add(new EffectsDataSourceItemOpacityParam(this));
            }
            else
            {
                Params.Add(new EffectsDataSourceItemBlendModesParam(this));
                Params.Add(new EffectsDataSourceItemOpacityParam(this));
                Params.Add(new EffectsDataSourceItemGradientOverlayFillParam(this));
            }
            // GC.KeepAlive keeps this instance reachable until every parameter has been added.
            GC.KeepAlive(this);
        }

        public override FilterEffectsChangedNotification.EffectType GetEffectType()
        {
            return FilterEffectsChangedNotification.EffectType.GradientOverlay;
        }
    }
}
