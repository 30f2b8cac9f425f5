/*
 * Defines a gaussian blur entry for an effects data source. It passes the parent, title and
 * compact flag to the base with false and 0, adds radius and preserve-alpha parameters, hides the
 * dialog button and reports the GaussianBlur effect type.
 */
using System;
using Velmelia.Interop.Persona.Data;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Implementation for gaussian blur effect
    /// </summary>
    public class EffectsDataSourceItemGaussianBlur : EffectsDataSourceItemBase
    {
        public EffectsDataSourceItemGaussianBlur(EffectsDataSource parent, string title, [MarshalAs(UnmanagedType.U1)] bool compact) : base(parent, title, compact, false, 0)
        {
            // Radius is appended before preserve alpha, after anything the base constructor put in
            // Params.
            base.Params.Add(new EffectsDataSourceItemRadiusParam(this));
            base.Params.Add(new EffectsDataSourceItemPreserveAlphaParam(this));
            // Keeps this instance reachable until the constructor finishes.
            GC.KeepAlive(this);
        }

        public override bool ShowDialogButtonVisible
        {
            // Marshals the result as a one-byte boolean.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return false;
            }
        }

        public override FilterEffectsChangedNotification.EffectType GetEffectType()
        {
            return FilterEffectsChangedNotification.EffectType.GaussianBlur;
        }
    }
}
