/*
 * Declares static, lazily created SchemeResourceKey values for miscellaneous scheme resources:
 * brushes, scalars, colours and one thickness. Each property reads its own backing field, and only
 * when that field is null does it build a key from a name string and a SchemeResourceKeyType,
 * store it, and return it, so later reads return the stored key without building a new one. The
 * properties share no state with one another and need no call order, so any of them may be read
 * first. The name string is the property name with its kind prefix removed, and the
 * SchemeResourceKeyType argument, not the prefix, separates plain brushes from solid-colour
 * brushes.
 */
using System.Windows.Media;
using Velmelia.Interop.Persona.Resources.Schemes;

namespace Velmelia.Affinity.Resources.Schemes {
    public static partial class SchemeManager {
        /// <summary>
        /// Worked example: the first read finds _Brush_RangeSliderBackground null, so the right
        /// side of ?? runs. The assignment stores a key named "RangeSliderBackground" of type
        /// Brush, and the value of that assignment is what the property returns. A second read
        /// finds the field set and returns it directly.
        /// </summary>
        public static SchemeResourceKey Brush_RangeSliderBackground => _Brush_RangeSliderBackground ?? ( _Brush_RangeSliderBackground = new SchemeResourceKey( "RangeSliderBackground", SchemeResourceKeyType.Brush ) );
        /// <summary>
        /// Uses SolidColorBrush rather than Brush even though the property carries the same Brush_
        /// prefix. Every key in this file whose name ends in Foreground is declared this way, so
        /// when adding a key, check the type argument rather than the prefix.
        /// </summary>
        public static SchemeResourceKey Brush_RangeSliderForeground => _Brush_RangeSliderForeground ?? ( _Brush_RangeSliderForeground = new SchemeResourceKey( "RangeSliderForeground", SchemeResourceKeyType.SolidColorBrush ) );
        /// <summary>
        /// The first-line and second-line separator keys are two separate entries with their own
        /// backing fields, and each is built independently on its own first read.
        /// </summary>
        public static SchemeResourceKey Brush_SeparatorFirstLine => _Brush_SeparatorFirstLine ?? ( _Brush_SeparatorFirstLine = new SchemeResourceKey( "SeparatorFirstLine", SchemeResourceKeyType.Brush ) );
        public static SchemeResourceKey Brush_SeparatorSecondLine => _Brush_SeparatorSecondLine ?? ( _Brush_SeparatorSecondLine = new SchemeResourceKey( "SeparatorSecondLine", SchemeResourceKeyType.Brush ) );
        public static SchemeResourceKey Brush_ContextBarBackground => _Brush_ContextBarBackground ?? ( _Brush_ContextBarBackground = new SchemeResourceKey( "ContextBarBackground", SchemeResourceKeyType.Brush ) );
        public static SchemeResourceKey Brush_ContextBarSeparator => _Brush_ContextBarSeparator ?? ( _Brush_ContextBarSeparator = new SchemeResourceKey( "ContextBarSeparator", SchemeResourceKeyType.Brush ) );
        public static SchemeResourceKey Brush_SliderTickMarks => _Brush_SliderTickMarks ?? ( _Brush_SliderTickMarks = new SchemeResourceKey( "SliderTickMarks", SchemeResourceKeyType.Brush ) );
        /// <summary>
        /// StatusBarForeground and StatusBarFormattedForeground are both SolidColorBrush keys with
        /// distinct name strings, so they are separate keys even though their names differ by one
        /// word.
        /// </summary>
        public static SchemeResourceKey Brush_StatusBarForeground => _Brush_StatusBarForeground ?? ( _Brush_StatusBarForeground = new SchemeResourceKey( "StatusBarForeground", SchemeResourceKeyType.SolidColorBrush ) );
        public static SchemeResourceKey Brush_StatusBarFormattedForeground => _Brush_StatusBarFormattedForeground ?? ( _Brush_StatusBarFormattedForeground = new SchemeResourceKey( "StatusBarFormattedForeground", SchemeResourceKeyType.SolidColorBrush ) );
        /// <summary>
        /// The name string keeps the trailing word Brush, because in every property here the string
        /// is the property name with only the leading kind prefix removed, never a shortened form.
        /// </summary>
        public static SchemeResourceKey Brush_DockAdornerPreviewWindowFillBrush => _Brush_DockAdornerPreviewWindowFillBrush ?? ( _Brush_DockAdornerPreviewWindowFillBrush = new SchemeResourceKey( "DockAdornerPreviewWindowFillBrush", SchemeResourceKeyType.Brush ) );

        /// <summary>
        /// The layer item symbol keys follow the same pattern: the field is tested with ??, and
        /// only a null field causes a new key to be built and stored.
        /// </summary>
        public static SchemeResourceKey Brush_LayerItemSymbolSolid => _Brush_LayerItemSymbolSolid ?? (_Brush_LayerItemSymbolSolid = new SchemeResourceKey("LayerItemSymbolSolid", SchemeResourceKeyType.Brush));
        public static SchemeResourceKey Brush_LayerItemSymbolMaster => _Brush_LayerItemSymbolMaster ?? (_Brush_LayerItemSymbolMaster = new SchemeResourceKey("LayerItemSymbolMaster", SchemeResourceKeyType.Brush));
        /// <summary>
        /// TokenItemBackground is a plain Brush key, while its paired TokenItemForeground on the
        /// next line is a SolidColorBrush key. The token editor pair below splits the same way.
        /// </summary>
        public static SchemeResourceKey Brush_TokenItemBackground => _Brush_TokenItemBackground ?? (_Brush_TokenItemBackground = new SchemeResourceKey("TokenItemBackground", SchemeResourceKeyType.Brush));
        public static SchemeResourceKey Brush_TokenItemForeground => _Brush_TokenItemForeground ?? (_Brush_TokenItemForeground = new SchemeResourceKey("TokenItemForeground", SchemeResourceKeyType.SolidColorBrush));
        public static SchemeResourceKey Brush_TokenEditorForeground => _Brush_TokenEditorForeground ?? ( _Brush_TokenEditorForeground = new SchemeResourceKey( "TokenEditorForeground", SchemeResourceKeyType.SolidColorBrush ) );
        public static SchemeResourceKey Brush_TokenEditorBackground => _Brush_TokenEditorBackground ?? ( _Brush_TokenEditorBackground = new SchemeResourceKey( "TokenEditorBackground", SchemeResourceKeyType.Brush ) );
        /// <summary>
        /// In the ToggleListBox group the underscore after the control name stays inside the name
        /// string, for example ToggleListBoxItem_Border, so the string still matches the property
        /// name after the Brush_ prefix exactly.
        /// </summary>
        public static SchemeResourceKey Brush_ToggleListBox_Border => _Brush_ToggleListBox_Border ?? ( _Brush_ToggleListBox_Border = new SchemeResourceKey( "ToggleListBox_Border", SchemeResourceKeyType.Brush ) );
        public static SchemeResourceKey Brush_ToggleListBoxItem_Background => _Brush_ToggleListBoxItem_Background ?? ( _Brush_ToggleListBoxItem_Background = new SchemeResourceKey( "ToggleListBoxItem_Background", SchemeResourceKeyType.Brush ) );
        public static SchemeResourceKey Brush_ToggleListBoxItem_Border => _Brush_ToggleListBoxItem_Border ?? ( _Brush_ToggleListBoxItem_Border = new SchemeResourceKey( "ToggleListBoxItem_Border", SchemeResourceKeyType.Brush ) );
        /// <summary>
        /// The pressed, selected and hover states each have their own border or background key, and
        /// none falls back to another in this file, so a new state needs its own property and
        /// backing field.
        /// </summary>
        public static SchemeResourceKey Brush_ToggleListBoxItem_PressedBorder => _Brush_ToggleListBoxItem_PressedBorder ?? ( _Brush_ToggleListBoxItem_PressedBorder = new SchemeResourceKey( "ToggleListBoxItem_PressedBorder", SchemeResourceKeyType.Brush ) );
        public static SchemeResourceKey Brush_ToggleListBoxItem_SelectedBorder => _Brush_ToggleListBoxItem_SelectedBorder ?? ( _Brush_ToggleListBoxItem_SelectedBorder = new SchemeResourceKey( "ToggleListBoxItem_SelectedBorder", SchemeResourceKeyType.Brush ) );
        public static SchemeResourceKey Brush_ToggleListBoxItem_HoverBackground => _Brush_ToggleListBoxItem_HoverBackground ?? ( _Brush_ToggleListBoxItem_HoverBackground = new SchemeResourceKey( "ToggleListBoxItem_HoverBackground", SchemeResourceKeyType.Brush ) );
        public static SchemeResourceKey Brush_ToggleListBoxItem_PressedBackground => _Brush_ToggleListBoxItem_PressedBackground ?? ( _Brush_ToggleListBoxItem_PressedBackground = new SchemeResourceKey( "ToggleListBoxItem_PressedBackground", SchemeResourceKeyType.Brush ) );
        public static SchemeResourceKey Brush_ToggleListBoxItem_SelectedBackground => _Brush_ToggleListBoxItem_SelectedBackground ?? ( _Brush_ToggleListBoxItem_SelectedBackground = new SchemeResourceKey( "ToggleListBoxItem_SelectedBackground", SchemeResourceKeyType.Brush ) );
        /// <summary>
        /// The selected foreground is the only SolidColorBrush key in the ToggleListBox group; the
        /// borders and backgrounds above it are Brush keys.
        /// </summary>
        public static SchemeResourceKey Brush_ToggleListBoxItem_SelectedForeground => _Brush_ToggleListBoxItem_SelectedForeground ?? ( _Brush_ToggleListBoxItem_SelectedForeground = new SchemeResourceKey( "ToggleListBoxItem_SelectedForeground", SchemeResourceKeyType.SolidColorBrush ) );

        /// <summary>
        /// The Scalar_ keys pass SchemeResourceKeyType.Scalar and are built the same lazy way. The
        /// constructor receives only the name and type, with no default number supplied here.
        /// </summary>
        public static SchemeResourceKey Scalar_DisabledBrightness => _Scalar_DisabledBrightness ?? ( _Scalar_DisabledBrightness = new SchemeResourceKey( "DisabledBrightness", SchemeResourceKeyType.Scalar ) );
        public static SchemeResourceKey Scalar_FillContextDropShadowOpacity => _Scalar_FillContextDropShadowOpacity ?? ( _Scalar_FillContextDropShadowOpacity = new SchemeResourceKey( "FillContextDropShadowOpacity", SchemeResourceKeyType.Scalar ) );
        /// <summary>
        /// GammaLevel and TextGammaLevel are separate scalar keys with separate fields, so reading
        /// one never creates the other.
        /// </summary>
        public static SchemeResourceKey Scalar_GammaLevel => _Scalar_GammaLevel ?? ( _Scalar_GammaLevel = new SchemeResourceKey( "GammaLevel", SchemeResourceKeyType.Scalar ) );
        public static SchemeResourceKey Scalar_TextGammaLevel => _Scalar_TextGammaLevel ?? ( _Scalar_TextGammaLevel = new SchemeResourceKey( "TextGammaLevel", SchemeResourceKeyType.Scalar ) );
        public static SchemeResourceKey Scalar_ArtboardGreyLevel => _Scalar_ArtboardGreyLevel ?? ( _Scalar_ArtboardGreyLevel = new SchemeResourceKey( "ArtboardGreyLevel", SchemeResourceKeyType.Scalar ) );
        public static SchemeResourceKey Scalar_BackgroundGreyLevel => _Scalar_BackgroundGreyLevel ?? ( _Scalar_BackgroundGreyLevel = new SchemeResourceKey( "BackgroundGreyLevel", SchemeResourceKeyType.Scalar ) );

        /// <summary>
        /// The seven AnchorControl keys cover active, disabled and enabled nodes, plus fill and
        /// stroke in enabled and disabled forms, and all of them are plain Brush keys.
        /// </summary>
        public static SchemeResourceKey Brush_AnchorControl_ActiveNode => _Brush_AnchorControl_ActiveNode ?? ( _Brush_AnchorControl_ActiveNode = new SchemeResourceKey( "AnchorControl_ActiveNode", SchemeResourceKeyType.Brush ) );
        public static SchemeResourceKey Brush_AnchorControl_DisabledNode => _Brush_AnchorControl_DisabledNode ?? ( _Brush_AnchorControl_DisabledNode = new SchemeResourceKey( "AnchorControl_DisabledNode", SchemeResourceKeyType.Brush ) );
        public static SchemeResourceKey Brush_AnchorControl_EnabledNode => _Brush_AnchorControl_EnabledNode ?? ( _Brush_AnchorControl_EnabledNode = new SchemeResourceKey( "AnchorControl_EnabledNode", SchemeResourceKeyType.Brush ) );
        public static SchemeResourceKey Brush_AnchorControl_FillEnabled => _Brush_AnchorControl_FillEnabled ?? ( _Brush_AnchorControl_FillEnabled = new SchemeResourceKey( "AnchorControl_FillEnabled", SchemeResourceKeyType.Brush ) );
        public static SchemeResourceKey Brush_AnchorControl_FillDisabled => _Brush_AnchorControl_FillDisabled ?? ( _Brush_AnchorControl_FillDisabled = new SchemeResourceKey( "AnchorControl_FillDisabled", SchemeResourceKeyType.Brush ) );
        public static SchemeResourceKey Brush_AnchorControl_StrokeEnabled => _Brush_AnchorControl_StrokeEnabled ?? ( _Brush_AnchorControl_StrokeEnabled = new SchemeResourceKey( "AnchorControl_StrokeEnabled", SchemeResourceKeyType.Brush ) );
        public static SchemeResourceKey Brush_AnchorControl_StrokeDisabled => _Brush_AnchorControl_StrokeDisabled ?? ( _Brush_AnchorControl_StrokeDisabled = new SchemeResourceKey( "AnchorControl_StrokeDisabled", SchemeResourceKeyType.Brush ) );

        /// <summary>
        /// Color_ keys pass SchemeResourceKeyType.Color instead of a brush type, so for this group
        /// the prefix and the type argument agree.
        /// </summary>
        public static SchemeResourceKey Color_RoundSliderBorder => _Color_RoundSliderBorder ?? (_Color_RoundSliderBorder = new SchemeResourceKey("RoundSliderBorder", SchemeResourceKeyType.Color));
        public static SchemeResourceKey Color_PointOfViewBorder => _Color_PointOfViewBorder ?? (_Color_PointOfViewBorder = new SchemeResourceKey("PointOfViewBorder", SchemeResourceKeyType.Color));
        /// <summary>
        /// The marquee background and border keys are plain Brush keys, each held in its own
        /// backing field.
        /// </summary>
        public static SchemeResourceKey Brush_MarqueeBackground => _Brush_MarqueeBackground ?? ( _Brush_MarqueeBackground = new SchemeResourceKey( "MarqueeBackground", SchemeResourceKeyType.Brush ) );
        public static SchemeResourceKey Brush_MarqueeBorder => _Brush_MarqueeBorder ?? ( _Brush_MarqueeBorder = new SchemeResourceKey( "MarqueeBorder", SchemeResourceKeyType.Brush ) );
        /// <summary>
        /// IndexEntryContext is a SolidColorBrush key although its name does not end in Foreground,
        /// so it is the one exception to the foreground pattern among the solid-colour keys in this
        /// file.
        /// </summary>
        public static SchemeResourceKey Brush_IndexEntryContext => _Brush_IndexEntryContext ?? ( _Brush_IndexEntryContext = new SchemeResourceKey( "IndexEntryContext", SchemeResourceKeyType.SolidColorBrush ) );
        public static SchemeResourceKey Brush_IndexPreviewDropHighlight => _Brush_IndexPreviewDropHighlight ?? ( _Brush_IndexPreviewDropHighlight = new SchemeResourceKey( "IndexPreviewDropHighlight", SchemeResourceKeyType.Brush ) );
        public static SchemeResourceKey Brush_CurrentViewSpreadHighlight => _Brush_CurrentViewSpreadHighlight ?? ( _Brush_CurrentViewSpreadHighlight = new SchemeResourceKey( "CurrentViewSpreadHighlight", SchemeResourceKeyType.Brush ) );
        
        /// <summary>
        /// BrushStrokeOffsetCellMask is declared as a Scalar key despite the word Brush in its
        /// name; the Scalar_ prefix and the Scalar type argument decide its kind.
        /// </summary>
        public static SchemeResourceKey Scalar_BrushStrokeOffsetCellMask => _Scalar_BrushStrokeOffsetCellMask ?? ( _Scalar_BrushStrokeOffsetCellMask = new SchemeResourceKey( "BrushStrokeOffsetCellMask", SchemeResourceKeyType.Scalar ) );
        public static SchemeResourceKey Scalar_WheelGreyLevel => _Scalar_WheelGreyLevel ?? ( _Scalar_WheelGreyLevel = new SchemeResourceKey( "WheelGreyLevel", SchemeResourceKeyType.Scalar ) );
        /// <summary>
        /// The only Thickness key in this file. As with the others, its string is the property name
        /// minus the Thickness_ prefix, giving LayerViewBorderThickness.
        /// </summary>
        public static SchemeResourceKey Thickness_LayerViewBorderThickness => _Thickness_LayerViewBorderThickness ?? (_Thickness_LayerViewBorderThickness = new SchemeResourceKey("LayerViewBorderThickness", SchemeResourceKeyType.Thickness));
    }
}
