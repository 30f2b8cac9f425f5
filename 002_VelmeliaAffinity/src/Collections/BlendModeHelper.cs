/*
 * Builds the lists of blend modes offered for selection. Renderer modes come from a data source
 * built with three inclusion flags, while raster modes are put together here one entry at a time,
 * each pairing a RasterBlendModeType with a display label. Both methods are static and keep no
 * state, so every call returns a freshly built collection.
 */
using System.Linq;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Affinity;
using Velmelia.Affinity.Resources;

namespace Velmelia.Affinity.Collections
{
    public static class BlendModeHelper
    {
        /// <summary>
        /// Passes the three flags straight to the RendererBlendModeDataSource constructor, which
        /// decides which optional modes appear; nothing is filtered here.
        /// </summary>
        public static RendererBlendModeDataSource GetRendererBlendModes(bool includeErase, bool includeMask, bool includePassThrough)
        {
            return new RendererBlendModeDataSource(includeErase, includeMask, includePassThrough);
        }

        /// <summary>
        /// The list order is the order of the Add calls below, so anything bound to the result sees
        /// the modes in exactly this sequence, and reordering these lines reorders what callers
        /// see.
        /// </summary>
        public static RasterBlendModeDataSource GetRasterBlendModes(bool includeUnset)
        {
            RasterBlendModeDataSource blendModes = new RasterBlendModeDataSource();

            // When includeUnset is true the Unset entry goes in first, so every later mode sits
            // one position further down; for example Normal is at index 1 instead of 0, which
            // matters to any caller that selects by position.
            if (includeUnset)
            {
                blendModes.Add(new RasterBlendMode(RasterBlendModeType.Unset, StringTable.BlendModeUnset));
            }

            blendModes.Add(new RasterBlendMode(RasterBlendModeType.Normal, StringTable.BlendModeNormal));
            blendModes.Add(new RasterBlendMode(RasterBlendModeType.Darken, StringTable.BlendModeDarken));
            blendModes.Add(new RasterBlendMode(RasterBlendModeType.DarkerColor, StringTable.BlendModeDarkerColor));
            blendModes.Add(new RasterBlendMode(RasterBlendModeType.Multiply, StringTable.BlendModeMultiply));
            blendModes.Add(new RasterBlendMode(RasterBlendModeType.ColorBurn, StringTable.BlendModeColorBurn));
            blendModes.Add(new RasterBlendMode(RasterBlendModeType.LinearBurn, StringTable.BlendModeLinearBurn));
            blendModes.Add(new RasterBlendMode(RasterBlendModeType.Lighten, StringTable.BlendModeLighten));
            blendModes.Add(new RasterBlendMode(RasterBlendModeType.LighterColor, StringTable.BlendModeLighterColor));
            blendModes.Add(new RasterBlendMode(RasterBlendModeType.Screen, StringTable.BlendModeScreen));
            blendModes.Add(new RasterBlendMode(RasterBlendModeType.ColorDodge, StringTable.BlendModeColorDodge));
            blendModes.Add(new RasterBlendMode(RasterBlendModeType.Add, StringTable.BlendModeAdd));
            blendModes.Add(new RasterBlendMode(RasterBlendModeType.Overlay, StringTable.BlendModeOverlay));
            blendModes.Add(new RasterBlendMode(RasterBlendModeType.SoftLight, StringTable.BlendModeSoftLight));
            blendModes.Add(new RasterBlendMode(RasterBlendModeType.HardLight, StringTable.BlendModeHardLight));
            blendModes.Add(new RasterBlendMode(RasterBlendModeType.VividLight, StringTable.BlendModeVividLight));
            blendModes.Add(new RasterBlendMode(RasterBlendModeType.PinLight, StringTable.BlendModePinLight));
            blendModes.Add(new RasterBlendMode(RasterBlendModeType.LinearLight, StringTable.BlendModeLinearLight));
            blendModes.Add(new RasterBlendMode(RasterBlendModeType.HardMix, StringTable.BlendModeHardMix));
            blendModes.Add(new RasterBlendMode(RasterBlendModeType.Difference, StringTable.BlendModeDifference));
            blendModes.Add(new RasterBlendMode(RasterBlendModeType.Exclusion, StringTable.BlendModeExclusion));
            blendModes.Add(new RasterBlendMode(RasterBlendModeType.Subtract, StringTable.BlendModeSubtract));
            blendModes.Add(new RasterBlendMode(RasterBlendModeType.Hue, StringTable.BlendModeHue));
            blendModes.Add(new RasterBlendMode(RasterBlendModeType.Saturation, StringTable.BlendModeSaturation));
            blendModes.Add(new RasterBlendMode(RasterBlendModeType.Luminosity, StringTable.BlendModeLuminosity));
            blendModes.Add(new RasterBlendMode(RasterBlendModeType.Color, StringTable.BlendModeColor));
            blendModes.Add(new RasterBlendMode(RasterBlendModeType.Average, StringTable.BlendModeAverage));
            blendModes.Add(new RasterBlendMode(RasterBlendModeType.Negation, StringTable.BlendModeNegation));
            blendModes.Add(new RasterBlendMode(RasterBlendModeType.Reflect, StringTable.BlendModeReflect));
			blendModes.Add(new RasterBlendMode(RasterBlendModeType.Glow, StringTable.BlendModeGlow));
			// Unlike the other entries, this label is a literal string rather than a StringTable
			// resource, so it does not come from the same lookup as the rest.
			blendModes.Add(new RasterBlendMode(RasterBlendModeType.ContrastInvert, "Contrast Negate"));
			// A new RasterBlendModeDataSource is created on each call, so changes a caller makes
			// to the returned list do not reach other callers.
			return blendModes;
        }
    }
}
