/*
 * Defines a colour overlay effect item whose constructor fills Params with a short or a long set
 * depending on the compact flag, and which reports its type as ColorOverlayEffect.
 */
using System;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
	public class EffectsDataSourceItemColourOverlay : EffectsDataSourceOverlayItemBase
	{
		public EffectsDataSourceItemColourOverlay(EffectsDataSource parent, string title, [MarshalAs(UnmanagedType.U1)] bool compact, int index) :
			base(parent, title, compact, true, index)
		{
			// Compact mode gets colour and opacity; full mode puts blend modes first and moves
			// colour last.
			if (compact)
			{
				Params.Add(new EffectsDataSourceItemColourParam(this));
				Params.Add(new EffectsDataSourceItemOpacityParam(this));
			}
			else
			{
				Params.Add(new EffectsDataSourceItemBlendModesParam(this));
				Params.Add(new EffectsDataSourceItemOpacityParam(this));
				Params.Add(new EffectsDataSourceItemColourParam(this));
			}

			GC.KeepAlive(this);
		}

		public override FilterEffectsChangedNotification.EffectType GetEffectType()
		{
			return FilterEffectsChangedNotification.EffectType.ColorOverlayEffect;
		}
	}
}
