/*
 * Observable list of renderer blend modes, filled once in the constructor according to three flags
 * and then searchable by mode. Each entry is a RendererBlendMode whose title comes from
 * Application.Current.GetString, using a key named after the mode. Because the entry constructor
 * derives visibility, a PassThrough entry starts hidden. With every flag false the list holds 28
 * modes, Normal to Glow; with every flag true it holds 31. Find scans in list order and returns
 * the first match or null.
 */
namespace Velmelia.Interop.Persona.Data;

using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Printing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;
using Velmelia.Interop.Persona;
using System.Runtime;

[System.Reflection.DefaultMember("Item")]
public partial class RendererBlendModeDataSource : ObservableCollection<RendererBlendMode>
{
    /// <summary>
    /// The list is complete by the time the constructor returns; the flags are used only here and
    /// are not kept.
    /// </summary>
    public RendererBlendModeDataSource([MarshalAs(UnmanagedType.U1)] bool includeErase, [MarshalAs(UnmanagedType.U1)] bool includeMask, [MarshalAs(UnmanagedType.U1)] bool includePassthrough)
    {
		AddDefault(includeErase, includeMask, includePassthrough);
	}

    /// <summary>
    /// AddDefault adds each mode at most once, so the first match is the only one unless entries
    /// are added later. A mode left out by the flags gives null.
    /// </summary>
    public RendererBlendMode? Find(RendererBlendModeType value)
    {
        foreach (var item in this)
        {
            if (item.Mode == value)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// Fills the list in menu order: PassThrough first when asked for, then the modes grouped
    /// darken, lighten, contrast, comparison and component, then Erase and Mask when asked for.
    /// </summary>
    private void AddDefault(bool includeErase, bool includeMask, bool includePassthrough)
    {
        if (includePassthrough)
        {
            // Adding it first puts PassThrough at index 0 when present, which shifts every other
            // entry down by one.
            AddMode(RendererBlendModeType.PassThrough, "BlendModePassThrough");
        }

        AddMode(RendererBlendModeType.Normal, "BlendModeNormal");
        AddMode(RendererBlendModeType.Darken, "BlendModeDarken");
        AddMode(RendererBlendModeType.DarkerColor, "BlendModeDarkerColor");
        AddMode(RendererBlendModeType.Multiply, "BlendModeMultiply");
        AddMode(RendererBlendModeType.ColorBurn, "BlendModeColorBurn");
        AddMode(RendererBlendModeType.Lighten, "BlendModeLighten");
        AddMode(RendererBlendModeType.LighterColor, "BlendModeLighterColor");
        AddMode(RendererBlendModeType.Screen, "BlendModeScreen");
        AddMode(RendererBlendModeType.ColorDodge, "BlendModeColorDodge");
        AddMode(RendererBlendModeType.Add, "BlendModeAdd");
        AddMode(RendererBlendModeType.Overlay, "BlendModeOverlay");
        AddMode(RendererBlendModeType.SoftLight, "BlendModeSoftLight");
        AddMode(RendererBlendModeType.HardLight, "BlendModeHardLight");
        AddMode(RendererBlendModeType.VividLight, "BlendModeVividLight");
        AddMode(RendererBlendModeType.PinLight, "BlendModePinLight");
        AddMode(RendererBlendModeType.LinearLight, "BlendModeLinearLight");
        AddMode(RendererBlendModeType.HardMix, "BlendModeHardMix");
        AddMode(RendererBlendModeType.Difference, "BlendModeDifference");
        AddMode(RendererBlendModeType.Exclusion, "BlendModeExclusion");
        AddMode(RendererBlendModeType.Subtract, "BlendModeSubtract");
        AddMode(RendererBlendModeType.Hue, "BlendModeHue");
        AddMode(RendererBlendModeType.Saturation, "BlendModeSaturation");
        AddMode(RendererBlendModeType.Luminosity, "BlendModeLuminosity");
        AddMode(RendererBlendModeType.Color, "BlendModeColor");
        AddMode(RendererBlendModeType.Average, "BlendModeAverage");
        AddMode(RendererBlendModeType.Negation, "BlendModeNegation");
        AddMode(RendererBlendModeType.Reflect, "BlendModeReflect");
        AddMode(RendererBlendModeType.Glow, "BlendModeGlow");

        // Erase and Mask go last and in this order, so with only includeMask true, Mask follows
        // Glow directly.
        if (includeErase)
        {
            AddMode(RendererBlendModeType.Erase, "BlendModeErase");
        }

        if (includeMask)
        {
            AddMode(RendererBlendModeType.Mask, "BlendModeMask");
        }
    }

    private void AddMode(RendererBlendModeType mode, string titleName)
    {
        // GetString is called once per entry, and the returned text is stored as that entry's
        // title.
        Add(new RendererBlendMode(mode, Velmelia.Interop.Persona.Application.Current.GetString(titleName)));
    }
}
