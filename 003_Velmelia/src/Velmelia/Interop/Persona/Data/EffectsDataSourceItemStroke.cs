/*
 * Defines the stroke effect item, whose constructor picks its parameters by the compact flag and
 * which reports its type as OutlineEffect.
 */
using System;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
	public class EffectsDataSourceItemStroke : EffectsDataSourceItemBase2
	{
		public EffectsDataSourceItemStroke(EffectsDataSource parent, string title, [MarshalAs(UnmanagedType.U1)] bool compact, int index) : base(parent, title, compact, true, index)
		{
			// Compact holds colour, opacity and radius; full mode swaps colour for blend modes and
			// appends alignment and fill style.
			if (compact)
			{
				Params.Add(new EffectsDataSourceItemColourParam(this));
				Params.Add(new EffectsDataSourceItemOpacityParam(this));
				Params.Add(new EffectsDataSourceItemRadiusParam(this));
			}
			else
			{
				Params.Add(new EffectsDataSourceItemBlendModesParam(this));
				Params.Add(new EffectsDataSourceItemOpacityParam(this));
				Params.Add(new EffectsDataSourceItemRadiusParam(this));
				Params.Add(new EffectsDataSourceItemStrokeAlignmentParam(this));
				Params.Add(new EffectsDataSourceItemStrokeFillStyleParam(this));
			}

			// Keeps this instance reachable until every parameter has been built.
			GC.KeepAlive(this);
		}

		public override FilterEffectsChangedNotification.EffectType GetEffectType()
		{
			return FilterEffectsChangedNotification.EffectType.OutlineEffect;
		}
	}
}
