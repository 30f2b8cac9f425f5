/*
 * Exposes a fixed set of scheme resource keys as static properties. Each key pairs a name string
 * with a SchemeResourceKeyType. Each key is built on its first read and then kept in its own
 * static field, so later reads return that same object. There are no other members and no shared
 * state beyond these fields, and the properties can be read in any order. Many names appear twice:
 * once as a Colour or ColourText key under a Color_ property, and again as a ControlBrush or
 * ControlBrushText key under a Brush_ property.
 */
using Velmelia.Interop.Persona.Resources.Schemes;

namespace Velmelia.Affinity.Resources.Schemes
{
    public static partial class SchemeManager
    {
        /// <summary>
        /// The null-coalescing operator returns the cached field when it is set. Otherwise it runs
        /// the parenthesised assignment, which stores the new key and also yields it as the result.
        /// On the first read the field is null, so a key named BaseBackground with type Colour is
        /// created and stored. A second read finds the field non-null and returns that identical
        /// instance without constructing anything.
        /// </summary>
        public static SchemeResourceKey Color_BaseBackground => _Color_BaseBackground ?? (_Color_BaseBackground = new SchemeResourceKey("BaseBackground", SchemeResourceKeyType.Colour));
        /// <summary>
        /// The Plus2 to Plus8 and Minus2 to Minus8 keys differ from the base key only in their name
        /// suffix. Every one has a separate backing field, so reading one never creates or caches
        /// another.
        /// </summary>
        public static SchemeResourceKey Color_BaseBackgroundPlus2 => _Color_BaseBackgroundPlus2 ?? (_Color_BaseBackgroundPlus2 = new SchemeResourceKey("BaseBackgroundPlus2", SchemeResourceKeyType.Colour));
        public static SchemeResourceKey Color_BaseBackgroundPlus4 => _Color_BaseBackgroundPlus4 ?? (_Color_BaseBackgroundPlus4 = new SchemeResourceKey("BaseBackgroundPlus4", SchemeResourceKeyType.Colour));
        public static SchemeResourceKey Color_BaseBackgroundPlus6 => _Color_BaseBackgroundPlus6 ?? (_Color_BaseBackgroundPlus6 = new SchemeResourceKey("BaseBackgroundPlus6", SchemeResourceKeyType.Colour));
        public static SchemeResourceKey Color_BaseBackgroundPlus8 => _Color_BaseBackgroundPlus8 ?? (_Color_BaseBackgroundPlus8 = new SchemeResourceKey("BaseBackgroundPlus8", SchemeResourceKeyType.Colour));
        /// <summary>
        /// The Minus keys are declared from Minus8 down to Minus2 here, while the brush versions
        /// further down run from Minus2 up to Minus8. Declaration order has no effect, because each
        /// property is created only when it is read.
        /// </summary>
        public static SchemeResourceKey Color_BaseBackgroundMinus8 => _Color_BaseBackgroundMinus8 ?? (_Color_BaseBackgroundMinus8 = new SchemeResourceKey("BaseBackgroundMinus8", SchemeResourceKeyType.Colour));
        public static SchemeResourceKey Color_BaseBackgroundMinus6 => _Color_BaseBackgroundMinus6 ?? (_Color_BaseBackgroundMinus6 = new SchemeResourceKey("BaseBackgroundMinus6", SchemeResourceKeyType.Colour));
        public static SchemeResourceKey Color_BaseBackgroundMinus4 => _Color_BaseBackgroundMinus4 ?? (_Color_BaseBackgroundMinus4 = new SchemeResourceKey("BaseBackgroundMinus4", SchemeResourceKeyType.Colour));
        public static SchemeResourceKey Color_BaseBackgroundMinus2 => _Color_BaseBackgroundMinus2 ?? (_Color_BaseBackgroundMinus2 = new SchemeResourceKey("BaseBackgroundMinus2", SchemeResourceKeyType.Colour));
        /// <summary>
        /// Foreground keys use ColourText rather than Colour. The type argument is the only
        /// difference in how these keys are built, and it is passed unchanged to the constructor.
        /// </summary>
        public static SchemeResourceKey Color_BaseForeground => _Color_BaseForeground ?? (_Color_BaseForeground = new SchemeResourceKey("BaseForeground", SchemeResourceKeyType.ColourText));
        /// <summary>
        /// ToolBarTop and ToolBarBottom exist both as Colour keys here and as ControlBrush keys
        /// near the end. Each pair shares a name string but is built with a different type and
        /// cached in a different field.
        /// </summary>
        public static SchemeResourceKey Color_ToolBarTop => _Color_ToolBarTop ?? (_Color_ToolBarTop = new SchemeResourceKey("ToolBarTop", SchemeResourceKeyType.Colour));
        public static SchemeResourceKey Color_ToolBarBottom => _Color_ToolBarBottom ?? (_Color_ToolBarBottom = new SchemeResourceKey("ToolBarBottom", SchemeResourceKeyType.Colour));
        /// <summary>
        /// Numbered pairs such as CheckedBackgroundColour1 and CheckedBackgroundColour2 are
        /// independent keys. Nothing here links the two values or requires one to be read before
        /// the other.
        /// </summary>
        public static SchemeResourceKey Color_ToolTrayButtonCheckedBackgroundColour1 => _Color_ToolTrayButtonCheckedBackgroundColour1 ?? (_Color_ToolTrayButtonCheckedBackgroundColour1 = new SchemeResourceKey("ToolTrayButtonCheckedBackgroundColour1", SchemeResourceKeyType.Colour));
        public static SchemeResourceKey Color_ToolTrayButtonCheckedBackgroundColour2 => _Color_ToolTrayButtonCheckedBackgroundColour2 ?? (_Color_ToolTrayButtonCheckedBackgroundColour2 = new SchemeResourceKey("ToolTrayButtonCheckedBackgroundColour2", SchemeResourceKeyType.Colour));
        public static SchemeResourceKey Color_ToolTrayButtonPressedBackgroundColour1 => _Color_ToolTrayButtonPressedBackgroundColour1 ?? (_Color_ToolTrayButtonPressedBackgroundColour1 = new SchemeResourceKey("ToolTrayButtonPressedBackgroundColour1", SchemeResourceKeyType.Colour));
        public static SchemeResourceKey Color_ToolTrayButtonPressedBackgroundColour2 => _Color_ToolTrayButtonPressedBackgroundColour2 ?? (_Color_ToolTrayButtonPressedBackgroundColour2 = new SchemeResourceKey("ToolTrayButtonPressedBackgroundColour2", SchemeResourceKeyType.Colour));
        public static SchemeResourceKey Color_PageBackground => _Color_PageBackground ?? (_Color_PageBackground = new SchemeResourceKey("PageBackground", SchemeResourceKeyType.Colour));
        public static SchemeResourceKey Color_PageBorder => _Color_PageBorder ?? (_Color_PageBorder = new SchemeResourceKey("Color_PageBorder", SchemeResourceKeyType.Colour));
        public static SchemeResourceKey Color_BrushPreview => _Color_BrushPreview ?? (_Color_BrushPreview = new SchemeResourceKey("BrushPreview", SchemeResourceKeyType.Colour));
        /// <summary>
        /// PreviewBackground is the first key built with ControlBrush instead of Colour. It has no
        /// Colour key of the same name in this class.
        /// </summary>
        public static SchemeResourceKey Brush_PreviewBackground => _Brush_PreviewBackground ?? (_Brush_PreviewBackground = new SchemeResourceKey("PreviewBackground", SchemeResourceKeyType.ControlBrush));
        public static SchemeResourceKey Color_DisabledBackground => _Color_DisabledBackground ?? (_Color_DisabledBackground = new SchemeResourceKey("DisabledBackground", SchemeResourceKeyType.Colour));
        /// <summary>
        /// HistogramForeground and FontCacheForeground, like BaseForeground, are created as
        /// ColourText keys rather than Colour keys.
        /// </summary>
        public static SchemeResourceKey Color_HistogramForeground => _Color_HistogramForeground ?? (_Color_HistogramForeground = new SchemeResourceKey("HistogramForeground", SchemeResourceKeyType.ColourText));
        public static SchemeResourceKey Color_FontCacheForeground => _Color_FontCacheForeground ?? (_Color_FontCacheForeground = new SchemeResourceKey("FontCacheForeground", SchemeResourceKeyType.ColourText));
        public static SchemeResourceKey Color_ControlBackground => _Color_ControlBackground ?? (_Color_ControlBackground = new SchemeResourceKey("ControlBackground", SchemeResourceKeyType.Colour));
        public static SchemeResourceKey Color_ControlBorder => _Color_ControlBorder ?? (_Color_ControlBorder = new SchemeResourceKey("ControlBorder", SchemeResourceKeyType.Colour));
        /// <summary>
        /// LinkedBegin and LinkedEnd, like ThumbBegin and ThumbEnd below, are declared as separate
        /// Colour keys. Each is cached on its own first read.
        /// </summary>
        public static SchemeResourceKey Color_LinkedBegin => _Color_LinkedBegin ?? (_Color_LinkedBegin = new SchemeResourceKey("LinkedBegin", SchemeResourceKeyType.Colour));
        public static SchemeResourceKey Color_LinkedEnd => _Color_LinkedEnd ?? (_Color_LinkedEnd = new SchemeResourceKey("LinkedEnd", SchemeResourceKeyType.Colour));
        public static SchemeResourceKey Color_ThumbBegin => _Color_ThumbBegin ?? (_Color_ThumbBegin = new SchemeResourceKey("ThumbBegin", SchemeResourceKeyType.Colour));
        public static SchemeResourceKey Color_ThumbEnd => _Color_ThumbEnd ?? (_Color_ThumbEnd = new SchemeResourceKey("ThumbEnd", SchemeResourceKeyType.Colour));
        /// <summary>
        /// ThumbStroke is a ControlBrush key next to the Thumb colour keys, but it is built from
        /// its own name string and does not reuse them.
        /// </summary>
        public static SchemeResourceKey Brush_ThumbStroke => _Brush_ThumbStroke ?? (_Brush_ThumbStroke = new SchemeResourceKey("ThumbStroke", SchemeResourceKeyType.ControlBrush));
        /// <summary>
        /// RoundSliderBackgroundColour1 to RoundSliderBackgroundColour3 are Colour keys.
        /// RoundSliderBackground, declared after them, is a separate ControlBrush key with its own
        /// name.
        /// </summary>
        public static SchemeResourceKey Color_RoundSliderBackgroundColour1 => _Color_RoundSliderBackgroundColour1 ?? (_Color_RoundSliderBackgroundColour1 = new SchemeResourceKey("RoundSliderBackgroundColour1", SchemeResourceKeyType.Colour));
        public static SchemeResourceKey Color_RoundSliderBackgroundColour2 => _Color_RoundSliderBackgroundColour2 ?? (_Color_RoundSliderBackgroundColour2 = new SchemeResourceKey("RoundSliderBackgroundColour2", SchemeResourceKeyType.Colour));
        public static SchemeResourceKey Color_RoundSliderBackgroundColour3 => _Color_RoundSliderBackgroundColour3 ?? (_Color_RoundSliderBackgroundColour3 = new SchemeResourceKey("RoundSliderBackgroundColour3", SchemeResourceKeyType.Colour));
        public static SchemeResourceKey Brush_RoundSliderBackground => _Brush_RoundSliderBackground ?? (_Brush_RoundSliderBackground = new SchemeResourceKey("RoundSliderBackground", SchemeResourceKeyType.ControlBrush));
        /// <summary>
        /// In the PointOfView group, index 0 is a ControlBrush key exposed through a Brush_
        /// property. Indexes 1 to 3 are Colour keys exposed through Color_ properties.
        /// </summary>
        public static SchemeResourceKey Brush_PointOfViewBackgroundColour0 => _Brush_PointOfViewBackgroundColour0 ?? (_Brush_PointOfViewBackgroundColour0 = new SchemeResourceKey("PointOfViewBackgroundColour0", SchemeResourceKeyType.ControlBrush));
        public static SchemeResourceKey Color_PointOfViewBackgroundColour1 => _Color_PointOfViewBackgroundColour1 ?? (_Color_PointOfViewBackgroundColour1 = new SchemeResourceKey("PointOfViewBackgroundColour1", SchemeResourceKeyType.Colour));
        public static SchemeResourceKey Color_PointOfViewBackgroundColour2 => _Color_PointOfViewBackgroundColour2 ?? (_Color_PointOfViewBackgroundColour2 = new SchemeResourceKey("PointOfViewBackgroundColour2", SchemeResourceKeyType.Colour));
        public static SchemeResourceKey Color_PointOfViewBackgroundColour3 => _Color_PointOfViewBackgroundColour3 ?? (_Color_PointOfViewBackgroundColour3 = new SchemeResourceKey("PointOfViewBackgroundColour3", SchemeResourceKeyType.Colour));
        /// <summary>
        /// Brush_BaseBackground passes the same name as Color_BaseBackground but the type
        /// ControlBrush. The two properties therefore return two different cached objects, and
        /// reading one leaves the other's field untouched.
        /// </summary>
        public static SchemeResourceKey Brush_BaseBackground => _Brush_BaseBackground ?? (_Brush_BaseBackground = new SchemeResourceKey("BaseBackground", SchemeResourceKeyType.ControlBrush));
        public static SchemeResourceKey Brush_BaseBackgroundPlus2 => _Brush_BaseBackgroundPlus2 ?? (_Brush_BaseBackgroundPlus2 = new SchemeResourceKey("BaseBackgroundPlus2", SchemeResourceKeyType.ControlBrush));
        public static SchemeResourceKey Brush_BaseBackgroundPlus4 => _Brush_BaseBackgroundPlus4 ?? (_Brush_BaseBackgroundPlus4 = new SchemeResourceKey("BaseBackgroundPlus4", SchemeResourceKeyType.ControlBrush));
        public static SchemeResourceKey Brush_BaseBackgroundPlus6 => _Brush_BaseBackgroundPlus6 ?? (_Brush_BaseBackgroundPlus6 = new SchemeResourceKey("BaseBackgroundPlus6", SchemeResourceKeyType.ControlBrush));
        public static SchemeResourceKey Brush_BaseBackgroundPlus8 => _Brush_BaseBackgroundPlus8 ?? (_Brush_BaseBackgroundPlus8 = new SchemeResourceKey("BaseBackgroundPlus8", SchemeResourceKeyType.ControlBrush));
        public static SchemeResourceKey Brush_BaseBackgroundMinus2 => _Brush_BaseBackgroundMinus2 ?? (_Brush_BaseBackgroundMinus2 = new SchemeResourceKey("BaseBackgroundMinus2", SchemeResourceKeyType.ControlBrush));
        public static SchemeResourceKey Brush_BaseBackgroundMinus4 => _Brush_BaseBackgroundMinus4 ?? (_Brush_BaseBackgroundMinus4 = new SchemeResourceKey("BaseBackgroundMinus4", SchemeResourceKeyType.ControlBrush));
        public static SchemeResourceKey Brush_BaseBackgroundMinus6 => _Brush_BaseBackgroundMinus6 ?? (_Brush_BaseBackgroundMinus6 = new SchemeResourceKey("BaseBackgroundMinus6", SchemeResourceKeyType.ControlBrush));
        public static SchemeResourceKey Brush_BaseBackgroundMinus8 => _Brush_BaseBackgroundMinus8 ?? (_Brush_BaseBackgroundMinus8 = new SchemeResourceKey("BaseBackgroundMinus8", SchemeResourceKeyType.ControlBrush));
        /// <summary>
        /// BaseForeground is built with ControlBrushText here and with ColourText under
        /// Color_BaseForeground. This follows the same split as the Colour and ControlBrush
        /// background keys.
        /// </summary>
        public static SchemeResourceKey Brush_BaseForeground => _Brush_BaseForeground ?? (_Brush_BaseForeground = new SchemeResourceKey("BaseForeground", SchemeResourceKeyType.ControlBrushText));
        /// <summary>
        /// BaseBorder is declared only as a ControlBrush key. No Colour key with this name exists
        /// in this class.
        /// </summary>
        public static SchemeResourceKey Brush_BaseBorder => _Brush_BaseBorder ?? (_Brush_BaseBorder = new SchemeResourceKey("BaseBorder", SchemeResourceKeyType.ControlBrush));
        /// <summary>
        /// The two BrushStrokeOffsetCell keys, Background and Handle, are both ControlBrush keys
        /// and are cached independently.
        /// </summary>
        public static SchemeResourceKey Brush_BrushStrokeOffsetCellBackground => _Brush_BrushStrokeOffsetCellBackground ?? (_Brush_BrushStrokeOffsetCellBackground = new SchemeResourceKey("BrushStrokeOffsetCellBackground", SchemeResourceKeyType.ControlBrush));
        public static SchemeResourceKey Brush_BrushStrokeOffsetCellHandle => _Brush_BrushStrokeOffsetCellHandle ?? (_Brush_BrushStrokeOffsetCellHandle = new SchemeResourceKey("BrushStrokeOffsetCellHandle", SchemeResourceKeyType.ControlBrush));
        /// <summary>
        /// ToolBarBackground and ToolBarRadioBackground are declared only as ControlBrush keys.
        /// ToolBarTop and ToolBarBottom also have Colour counterparts.
        /// </summary>
        public static SchemeResourceKey Brush_ToolBarBackground => _Brush_ToolBarBackground ?? (_Brush_ToolBarBackground = new SchemeResourceKey("ToolBarBackground", SchemeResourceKeyType.ControlBrush));
        public static SchemeResourceKey Brush_ToolBarRadioBackground => _Brush_ToolBarRadioBackground ?? (_Brush_ToolBarRadioBackground = new SchemeResourceKey("ToolBarRadioBackground", SchemeResourceKeyType.ControlBrush));
        public static SchemeResourceKey Brush_ToolBarTop => _Brush_ToolBarTop ?? (_Brush_ToolBarTop = new SchemeResourceKey("ToolBarTop", SchemeResourceKeyType.ControlBrush));
        /// <summary>
        /// ToolBarTopBorder and ToolBarBorder are distinct names, so they produce two separate keys
        /// with two separate backing fields.
        /// </summary>
        public static SchemeResourceKey Brush_ToolBarTopBorder => _Brush_ToolBarTopBorder ?? (_Brush_ToolBarTopBorder = new SchemeResourceKey("ToolBarTopBorder", SchemeResourceKeyType.ControlBrush));
        public static SchemeResourceKey Brush_ToolBarBorder => _Brush_ToolBarBorder ?? (_Brush_ToolBarBorder = new SchemeResourceKey("ToolBarBorder", SchemeResourceKeyType.ControlBrush));
        /// <summary>
        /// The final key follows the same pattern as all the others. The first read constructs the
        /// key and stores it in its own static field, and every later read returns that stored
        /// instance.
        /// </summary>
        public static SchemeResourceKey Brush_ToolBarBottom => _Brush_ToolBarBottom ?? (_Brush_ToolBarBottom = new SchemeResourceKey("ToolBarBottom", SchemeResourceKeyType.ControlBrush));
    }
}
