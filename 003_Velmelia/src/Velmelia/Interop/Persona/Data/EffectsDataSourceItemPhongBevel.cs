/*
 * Defines a Phong bevel effect item. Unlike the gradient overlay, it takes no index and passes
 * fixed false and 0 to its base. It then fills the inherited Params list based on the compact
 * flag, and GetEffectType reports its kind.
 */
using System;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    public class EffectsDataSourceItemPhongBevel : EffectsDataSourceItemSimpleBase
    {
        public EffectsDataSourceItemPhongBevel(EffectsDataSource parent, string title, [MarshalAs(UnmanagedType.U1)] bool compact)
          : base(parent, title, compact, false, 0)
        {
            // Compact mode exposes just two parameters, opacity and radius.
            if (compact)
            {
                Params.Add(new EffectsDataSourceItemOpacityParam(this));
                Params.Add(new EffectsDataSourceItemRadiusParam(this));
            }
            else
            {
                // Full mode adds eleven parameters, starting with a combined radius and depth
                // parameter. Opacity comes third rather than first.
                Params.Add(new EffectsDataSourceItemRadiusDepthParam(this));
                Params.Add(new EffectsDataSourceItemSoftenParam(this));
                Params.Add(new EffectsDataSourceItemOpacityParam(this));
                Params.Add(new EffectsDataSourceItemProfileParam(this, false));
                Params.Add(new EffectsDataSourceItemDiffuseParam(this));
                Params.Add(new EffectsDataSourceItemSpecularParam(this));
                Params.Add(new EffectsDataSourceItemShininessParam(this));
                Params.Add(new EffectsDataSourceItemSpecularColourParam(this));
                Params.Add(new EffectsDataSourceItemAmbientParam(this));
                Params.Add(new EffectsDataSourceItemAmbientColourParam(this));
                Params.Add(new EffectsDataSourceItemLightSourceParam(this));
            }
            // Keeps this instance reachable until the end of construction.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Every instance reports PhongBevel, whether compact or full.
        /// </summary>
        public override FilterEffectsChangedNotification.EffectType GetEffectType()
        {
            return FilterEffectsChangedNotification.EffectType.PhongBevel;
        }
    }
}
