/*
 * Builds the light variant of the interface scheme: the constructor hands the static SchemeId to
 * the ColourScheme base and then fills the inherited _dictionary, keying each entry by a string
 * name. Because C# runs the base constructor before the body, whatever the base prepares for
 * _dictionary is in place before the first Add. Eight leading entries take doubles or a Thickness,
 * and every entry after the blank line takes two integer literals, with a subset built as
 * SystemAccentSchemeColourEntry and sometimes given a third argument of -0.75. Nothing here reads
 * the entries back, so their effect depends on how ColourScheme and its callers look the keys up.
 */
using Velmelia.Interop.Persona.Resources.Schemes;
using Velmelia.Interop.Persona.Settings;
using System.Windows;

namespace Velmelia.Affinity.Resources.Schemes
{
    /// <summary>
    /// Adds no members beyond a static identifier and a constructor. Every instance built runs the
    /// whole list of Add calls below, so the content is fixed at construction and is the same for
    /// each instance.
    /// </summary>
    public class LightScheme : ColourScheme
    {
        /// <summary>
        /// Public, static and not readonly, so it holds UserInterfaceSettings.LightSchemeId from
        /// type initialization onward unless something assigns it. The constructor reads it at each
        /// construction, so the identifier passed to the base is whatever the field holds at that
        /// moment.
        /// </summary>
        public static string SchemeId = UserInterfaceSettings.LightSchemeId;

        /// <summary>
        /// Passes SchemeId to the base before the body runs, so the base is set up under that
        /// identifier before any entry is added. Keys go in through Add rather than an indexer; if
        /// _dictionary is a standard Dictionary, a repeated key would throw ArgumentException here
        /// and abort construction, so a new entry needs a name not already used below.
        /// </summary>
        public LightScheme() : base(SchemeId)
        {
            // ArtboardGreyLevel and BackgroundGreyLevel receive identical arguments, so they start
            // equal but remain separate entries. In this four-double form, these two,
            // TextGammaLevel and GammaLevel pass equal first and fourth values that lie between
            // the second and third, for example 1.4 between 0.6 and 2.4 for GammaLevel.
            _dictionary.Add("ArtboardGreyLevel", new SchemeColourEntry(0.865d, 0d, 1d, 0.865d));
            _dictionary.Add("BackgroundGreyLevel", new SchemeColourEntry(0.865d, 0d, 1d, 0.865d));
            // All four arguments are 1, unlike the other four-double entries, whose second and
            // third arguments differ.
            _dictionary.Add("BrushStrokeOffsetCellMask", new SchemeColourEntry(1d, 1d, 1d, 1d));
            // The only entry built from a single double; the call passes one argument where its
            // neighbours pass four.
            _dictionary.Add("DisabledBrightness", new SchemeColourEntry(0.25d));
            // Unlike GammaLevel and TextGammaLevel, the first and fourth arguments differ here:
            // 0.6 and 0.1, both inside the 0 to 1 span given by the second and third.
            _dictionary.Add("WheelGreyLevel", new SchemeColourEntry(0.6d, 0d, 1d, 0.1d));
            // TextGammaLevel and GammaLevel share the second argument 0.6 and otherwise differ:
            // 2.2 sits between 0.6 and 2.6 here, while 1.4 sits between 0.6 and 2.4 for
            // GammaLevel.
            _dictionary.Add("TextGammaLevel", new SchemeColourEntry(2.2d, 0.6d, 2.6d, 2.2d));
            // new Thickness(1) is the WPF uniform form, setting left, top, right and bottom all to
            // 1; this is the only entry that carries a Thickness rather than numbers.
            _dictionary.Add("LayerViewBorderThickness", new SchemeColourEntry(new Thickness(1)));
            _dictionary.Add("GammaLevel", new SchemeColourEntry(1.4d, 0.6d, 2.4d, 1.4d));

            // From here to the end every entry passes integer literals. C# types an unsuffixed
            // literal above 2147483647, such as 4278190080, as uint, while small ones such as 0
            // and 16777215 are int constants that convert implicitly when they fit the parameter
            // type; no literal here exceeds 4294967295, the uint maximum. The second argument is
            // 4278190080 in most entries, so the entries that differ, like this one, stand out.
            _dictionary.Add("Application", new SchemeColourEntry(4278190080, 4285919655));
            _dictionary.Add("AnchorControl_ActiveNode", new SchemeColourEntry(4294967295, 4278190080));
            _dictionary.Add("AnchorControl_DisabledNode", new SchemeColourEntry(4288256409, 4278190080));
            _dictionary.Add("AnchorControl_EnabledNode", new SchemeColourEntry(4282861383, 4278190080));
            _dictionary.Add("AnchorControl_FillEnabled", new SchemeColourEntry(4288256409, 4278190080));
            _dictionary.Add("AnchorControl_FillDisabled", new SchemeColourEntry(4288256409, 4278190080));
            _dictionary.Add("AnchorControl_StrokeEnabled", new SchemeColourEntry(16777215, 4278190080));
            _dictionary.Add("AnchorControl_StrokeDisabled", new SchemeColourEntry(16777215, 4278190080));
            // The Plus series lowers the first argument as the suffix grows (4291611852,
            // 4291282887, 4290953922, 4290559164, 4290230199), while the Minus series raises it,
            // from 4291940817 up to 4293322470. Many later keys repeat these literals, such as the
            // BaseBackground value in ListBackground, Palette and ToolBarBorder. They are copies
            // rather than references, so editing one line changes only that key.
            _dictionary.Add("BaseBackground", new SchemeColourEntry(4291611852, 4278190080));
            _dictionary.Add("BaseBackgroundPlus2", new SchemeColourEntry(4291282887, 4278190080));
            _dictionary.Add("BaseBackgroundPlus4", new SchemeColourEntry(4290953922, 4278190080));
            _dictionary.Add("BaseBackgroundPlus6", new SchemeColourEntry(4290559164, 4278190080));
            _dictionary.Add("BaseBackgroundPlus8", new SchemeColourEntry(4290230199, 4278190080));
            _dictionary.Add("BaseBackgroundMinus2", new SchemeColourEntry(4291940817, 4278190080));
            _dictionary.Add("BaseBackgroundMinus4", new SchemeColourEntry(4292467161, 4278190080));
            _dictionary.Add("BaseBackgroundMinus6", new SchemeColourEntry(4292730333, 4278190080));
            _dictionary.Add("BaseBackgroundMinus8", new SchemeColourEntry(4293322470, 4278190080));
            // Like ButtonDefaultText, CommandBarText, ControlForeground, DialogText, DisabledText
            // and LabelForeground, this entry pairs 16777215 first with a second value other than
            // 4278190080. AnchorControl_StrokeEnabled and the CheckMarkToggleButton border entries
            // pair 16777215 with 4278190080 instead, so the first argument does not settle the
            // second.
            _dictionary.Add("BaseForeground", new SchemeColourEntry(16777215, 4279045389));
            _dictionary.Add("BaseBorder", new SchemeColourEntry(4293125091, 4278190080));
            _dictionary.Add("BrushPreview", new SchemeColourEntry(4278190080, 4278190080));
            // One of the few entries that pair 0 first with 4294967295 second;
            // CommitButtonForeground and FontCacheForeground also start with 0 but use other
            // second values.
            _dictionary.Add("BrushStrokeOffsetCellBackground", new SchemeColourEntry(0, 4294967295));
            _dictionary.Add("BrushStrokeOffsetCellHandle", new SchemeColourEntry(4279437514, 4278190080));
            // 4294309365 recurs as the first argument of ButtonBorder, ButtonDisabledBorder,
            // CheckMarkToggleButtonBackground, ComboBoxBackground, ComboBoxEditableBackground,
            // ComboBoxButtonBorder, ControlBackground, PointOfViewBackgroundColour1,
            // ToggleListBoxItem_SelectedBackground and all five RoundSlider entries. Keeping them
            // in step means editing each literal.
            _dictionary.Add("ButtonBackground", new SchemeColourEntry(4294309365, 4278190080));
            _dictionary.Add("ButtonBorder", new SchemeColourEntry(4294309365, 4278190080));
            _dictionary.Add("ButtonDefault", new SchemeColourEntry(4279176975, 4278190080));
            // ButtonDefaultText takes the first value of ButtonDefault as its second argument, and
            // ButtonForeground, a few entries down, holds the same two literals in swapped order.
            _dictionary.Add("ButtonDefaultText", new SchemeColourEntry(16777215, 4279176975));
            // The disabled literals are shared: 4285295724 also starts CommandBarCheckBoxDisabled
            // and DisabledForeground, and 4290624957 also starts DisabledBackground,
            // InputDisabledBackground, Recessed and RegistrationInnerBorder.
            _dictionary.Add("ButtonDisabledForeground", new SchemeColourEntry(4285295724, 4278190080));
            _dictionary.Add("ButtonDisabledBackground", new SchemeColourEntry(4290624957, 4278190080));
            _dictionary.Add("ButtonDisabledBorder", new SchemeColourEntry(4294309365, 4278190080));
            _dictionary.Add("ButtonForeground", new SchemeColourEntry(4279176975, 16777215));
            _dictionary.Add("ButtonMouseOver", new SchemeColourEntry(4278190080, 4278190080));
            _dictionary.Add("ButtonPressedForeground", new SchemeColourEntry(4279176975, 4278190080));
            // ButtonPressedBackground and ButtonPressedBorder both use 4292467161, the
            // BaseBackgroundMinus4 literal, which ControlBorder, ExpanderHeaderBackground,
            // InputBorder, ListBoxBorder, ThemeBackground and WorkspaceBackground repeat.
            _dictionary.Add("ButtonPressedBackground", new SchemeColourEntry(4292467161, 4278190080));
            _dictionary.Add("ButtonPressedBorder", new SchemeColourEntry(4292467161, 4278190080));
            _dictionary.Add("ButtonTopHighlight", new SchemeColourEntry(402653184, 4278190080));
            _dictionary.Add("CategoryHeaderBackground", new SchemeColourEntry(4292138196, 4278190080));
            _dictionary.Add("CategoryBackground", new SchemeColourEntry(4291151301, 4278190080));
            _dictionary.Add("CheckMarkBackground", new SchemeColourEntry(4279176975, 4278190080));
            _dictionary.Add("CheckMarkLayerToggleButtonForeground", new SchemeColourEntry(4278190080, 4282598211));
            _dictionary.Add("CheckMarkToggleButtonForeground", new SchemeColourEntry(4278190080, 4279045389));
            _dictionary.Add("CheckMarkToggleButtonBackground", new SchemeColourEntry(4294309365, 4278190080));
            // SystemAccentSchemeColourEntry is a separate type added to the same dictionary as the
            // plain entries. Fourteen keys use it, and every one except ListBoxMouseOver passes
            // 4294932992 as the first argument; the second argument is either 4294967295 or
            // 4278190080.
            _dictionary.Add("CheckMarkToggleButtonBackgroundChecked", new SystemAccentSchemeColourEntry(4294932992, 4294967295));
            _dictionary.Add("CheckMarkToggleButtonDefaultBorder", new SchemeColourEntry(16777215, 4278190080));
            _dictionary.Add("CheckMarkToggleButtonDefaultBorderChecked", new SchemeColourEntry(16777215, 4278190080));
            _dictionary.Add("CheckMarkToggleButtonMouseOverBorder", new SchemeColourEntry(16777215, 4278190080));
            _dictionary.Add("CheckMarkToggleButtonMouseOverForeground", new SchemeColourEntry(4278190080, 4278190080));
            _dictionary.Add("CheckMarkToggleButtonDisabledBorder", new SchemeColourEntry(16777215, 4278190080));
            _dictionary.Add("ColourSliderDropShadow", new SchemeColourEntry(4289638062, 4278190080));
            _dictionary.Add("ColourSliderInnerBorder", new SchemeColourEntry(4291940817, 4278190080));
            _dictionary.Add("ComboBoxForeground", new SchemeColourEntry(4279176975, 4278190080));
            _dictionary.Add("ComboBoxBackground", new SchemeColourEntry(4294309365, 4278190080));
            _dictionary.Add("ComboBoxEditableBackground", new SchemeColourEntry(4294309365, 4278190080));
            _dictionary.Add("ComboBoxBorder", new SchemeColourEntry(11579568, 4278190080));
            _dictionary.Add("ComboBoxBorderInnerShadow", new SchemeColourEntry(4292006610, 4278190080));
            _dictionary.Add("ComboBoxMouseOverBorder", new SchemeColourEntry(4291611852, 4278190080));
            // 4285756275 starts ComboBoxDisabledForeground, InputDisabledForeground and
            // ListItemDisabledForeground, yet it appears as the second argument of DisabledText,
            // so the same literal can sit in either position depending on the key.
            _dictionary.Add("ComboBoxDisabledForeground", new SchemeColourEntry(4285756275, 4278190080));
            _dictionary.Add("ComboBoxDisabledBackground", new SchemeColourEntry(4291809231, 4278190080));
            _dictionary.Add("ComboBoxDisabledBorder", new SchemeColourEntry(4291809231, 4278190080));
            _dictionary.Add("ComboBoxButtonBackground", new SchemeColourEntry(4286545791, 4278190080));
            _dictionary.Add("ComboBoxButtonBorder", new SchemeColourEntry(4294309365, 4278190080));
            _dictionary.Add("ComboBoxButtonMouseDownBorder", new SchemeColourEntry(4292467161, 4278190080));
            _dictionary.Add("ComboBoxButtonMouseDownBackground", new SchemeColourEntry(4292467161, 4278190080));
            _dictionary.Add("ComboBoxPopupBorder", new SchemeColourEntry(4289967027, 4278190080));
            _dictionary.Add("ComboBoxPopupBackground", new SchemeColourEntry(4291611852, 4278190080));
            // CommandBarText and CommandBarTextInactive differ only in the second argument; the
            // inactive one uses 4285295724, the literal that starts the disabled foregrounds.
            _dictionary.Add("CommandBarText", new SchemeColourEntry(16777215, 4279176975));
            _dictionary.Add("CommandBarTextInactive", new SchemeColourEntry(16777215, 4285295724));
            _dictionary.Add("CommandBarSelectedIconDisabled", new SchemeColourEntry(4278190080, 4278190080));
            _dictionary.Add("CommandBarCheckBoxDisabled", new SchemeColourEntry(4285295724, 4278190080));
            _dictionary.Add("CommitButtonBackground", new SystemAccentSchemeColourEntry(4294932992, 4294967295));
            _dictionary.Add("CommitButtonForeground", new SchemeColourEntry(0, 4293980400));
            _dictionary.Add("ContextBarBackground", new SchemeColourEntry(4291085508, 4278190080));
            _dictionary.Add("ContextBarSeparator", new SchemeColourEntry(4286611584, 4278190080));
            _dictionary.Add("ControlBackground", new SchemeColourEntry(4294309365, 4278190080));
            _dictionary.Add("ControlBorder", new SchemeColourEntry(4292467161, 4278190080));
            _dictionary.Add("ControlFocusBorder", new SchemeColourEntry(4292927712, 4278190080));
            _dictionary.Add("ControlForeground", new SchemeColourEntry(16777215, 4279176975));
            _dictionary.Add("CurveCellBorder", new SchemeColourEntry(4283782485, 4278190080));
            _dictionary.Add("CurveCellGridBrush", new SchemeColourEntry(4284440415, 4278190080));
            _dictionary.Add("CurveCellNodeBrush", new SchemeColourEntry(4284121766, 4278190080));
            // CurveCellBackground1 and CurveCellBackground2 pass identical arguments, as do
            // SplineEditorBackground1 and SplineEditorBackground2 further down, so each numbered
            // pair yields matching entries under two keys.
            _dictionary.Add("CurveCellBackground1", new SchemeColourEntry(4290427578, 4278190080));
            _dictionary.Add("CurveCellBackground2", new SchemeColourEntry(4290427578, 4278190080));
            _dictionary.Add("CurveCellStroke", new SchemeColourEntry(420417295, 4278190080));
            _dictionary.Add("CustomWindowTitleBarCloseButtonBackgroundRed", new SchemeColourEntry(4278229401, 4278190080));
            _dictionary.Add("CustomWindowTitleBarCloseButtonBackground", new SchemeColourEntry(4288256409, 4278190080));
            _dictionary.Add("DialogBackground", new SchemeColourEntry(4290756543, 4278190080));
            _dictionary.Add("DialogDisabledText", new SchemeColourEntry(16777215, 4286611584));
            _dictionary.Add("DialogInnerPanelBackground", new SchemeColourEntry(4290953922, 4278190080));
            _dictionary.Add("DialogInnerPanelBorder", new SchemeColourEntry(4291282887, 4278190080));
            _dictionary.Add("DialogInnerInnerPanelBackground", new SchemeColourEntry(4291151301, 4278190080));
            _dictionary.Add("DialogInnerInnerPanelBorder", new SchemeColourEntry(4291677645, 4278190080));
            _dictionary.Add("DialogText", new SchemeColourEntry(16777215, 4279176975));
            _dictionary.Add("DialogTitleBarBackground", new SchemeColourEntry(4291085508, 4278190080));
            _dictionary.Add("DisabledText", new SchemeColourEntry(16777215, 4285756275));
            _dictionary.Add("DisabledForeground", new SchemeColourEntry(4285295724, 4278190080));
            _dictionary.Add("DisabledBackground", new SchemeColourEntry(4290624957, 4278190080));
            _dictionary.Add("DockAdornerPreviewWindowFillBrush", new SchemeColourEntry(862348902, 4278190080));
            _dictionary.Add("DockAdornerInsertion", new SchemeColourEntry(4279397019, 4278190080));
            _dictionary.Add("EffectsSeparator", new SchemeColourEntry(4288782753, 4278190080));
            _dictionary.Add("ExpanderHeaderBackground", new SchemeColourEntry(4292467161, 4278190080));
            // ExportItemBackground, ExportFormatBackground, LayerRowChildBackgroundSelected and
            // TokenItemBackground are the only entries with a third argument, which is -0.75 in
            // each; the other accent entries pass two. Three of the four pair it with 4278190080,
            // while LayerRowChildBackgroundSelected uses 4294967295.
            _dictionary.Add("ExportItemBackground", new SystemAccentSchemeColourEntry(4294932992, 4278190080, -0.75));
            _dictionary.Add("ExportItemBorder", new SchemeColourEntry(4292467161, 4278190080));
            _dictionary.Add("ExportFormatBackground", new SystemAccentSchemeColourEntry(4294932992, 4278190080, -0.75));
            _dictionary.Add("ExportFormatBorder", new SchemeColourEntry(4292467161, 4278190080));
            _dictionary.Add("FontCacheForeground", new SchemeColourEntry(0, 4279045389));
            _dictionary.Add("FrameworkPopupBorder", new SchemeColourEntry(4289572269, 4278190080));
            _dictionary.Add("FrameworkPopupBackground", new SchemeColourEntry(4291611852, 4278190080));
            _dictionary.Add("GradientEditorMidPoint", new SchemeColourEntry(4292467161, 4278190080));
            _dictionary.Add("GroupBoxDefaultBorder", new SchemeColourEntry(4291611852, 4278190080));
            _dictionary.Add("HistogramBackground", new SchemeColourEntry(4294967295, 4278190080));
            _dictionary.Add("HighlightBackground", new SchemeColourEntry(4288256409, 4278190080));
            _dictionary.Add("HistogramForeground", new SchemeColourEntry(4278190080, 4278190080));
            _dictionary.Add("HotkeyBackground", new SchemeColourEntry(4291611852, 4278190080));
            _dictionary.Add("HotkeyBorder", new SchemeColourEntry(4288124823, 4278190080));
            _dictionary.Add("ImageBackground", new SchemeColourEntry(4288124823, 4278190080));
            _dictionary.Add("ImageMaskBackground", new SchemeColourEntry(4278190080, 4278190080));
            _dictionary.Add("InlineTextEditorForeground", new SchemeColourEntry(4279045389, 4278190080));
            // InputForeground through InputAdornedBorder use 4294967295 as the second argument,
            // while InputMouseOverBorder and the disabled Input keys return to 4278190080.
            _dictionary.Add("InputForeground", new SchemeColourEntry(4278190080, 4294967295));
            _dictionary.Add("InputBackground", new SchemeColourEntry(4293980400, 4294967295));
            _dictionary.Add("InputBorder", new SchemeColourEntry(4292467161, 4294967295));
            _dictionary.Add("InputAdornedBorder", new SystemAccentSchemeColourEntry(4294932992, 4294967295));
            _dictionary.Add("InputMouseOverBorder", new SchemeColourEntry(4291611852, 4278190080));
            _dictionary.Add("InputDisabledForeground", new SchemeColourEntry(4285756275, 4278190080));
            _dictionary.Add("InputDisabledBackground", new SchemeColourEntry(4290624957, 4278190080));
            _dictionary.Add("InputDisabledBorder", new SchemeColourEntry(4292467161, 4278190080));
            _dictionary.Add("LabelForeground", new SchemeColourEntry(16777215, 4279045389));
            // LayerChild0 to LayerChild2 lower the first argument step by step (4291282887,
            // 4288914339, 4287598479). LayerChild0 repeats BaseBackgroundPlus2 and LayerChild2
            // repeats ToolHover.
            _dictionary.Add("LayerChild0", new SchemeColourEntry(4291282887, 4278190080));
            _dictionary.Add("LayerChild1", new SchemeColourEntry(4288914339, 4278190080));
            _dictionary.Add("LayerChild2", new SchemeColourEntry(4287598479, 4278190080));
            _dictionary.Add("LayerExpandButtonFill", new SchemeColourEntry(4292203989, 4278190080));
            _dictionary.Add("LayerExpandButtonStroke", new SchemeColourEntry(4279176975, 4278190080));
            _dictionary.Add("LayerInlineTextEditorForeground", new SchemeColourEntry(2282556685, 4278190080));
            _dictionary.Add("LayerItemSymbolMaster", new SchemeColourEntry(4289054506, 4278190080));
            _dictionary.Add("LayerItemSymbolSolid", new SchemeColourEntry(4278216447, 4278190080));
            _dictionary.Add("LayerRowBorder", new SchemeColourEntry(4292927712, 4278190080));
            _dictionary.Add("LayerRowBackground", new SchemeColourEntry(4290953922, 4278190080));
            _dictionary.Add("LayerRowAncestorBackground", new SchemeColourEntry(4290953922, 4278190080));
            _dictionary.Add("LayerRowAncestorBackgroundSelected", new SchemeColourEntry(4289901234, 4278190080));
            _dictionary.Add("LayerRowChildBackgroundSelected", new SystemAccentSchemeColourEntry(4294932992, 4294967295, -0.75));
            _dictionary.Add("LayerRowEnclosureBackground", new SchemeColourEntry(4292269782, 4278190080));
            _dictionary.Add("LayerThumbnailBorder", new SchemeColourEntry(4294967295, 4278190080));
            _dictionary.Add("LayerThumbnailSelectedBorder", new SchemeColourEntry(4278190080, 4278190080));
            _dictionary.Add("LayerViewBorder", new SchemeColourEntry(4291611852, 4278190080));
            // LinkedEnd shares 4278216447 with LayerItemSymbolSolid, while LinkedBegin uses the
            // much smaller 285239039.
            _dictionary.Add("LinkedBegin", new SchemeColourEntry(285239039, 4278190080));
            _dictionary.Add("LinkedEnd", new SchemeColourEntry(4278216447, 4278190080));
            _dictionary.Add("ListBackground", new SchemeColourEntry(4291611852, 4278190080));
            _dictionary.Add("ListBoxForeground", new SchemeColourEntry(4278190080, 4279176975));
            _dictionary.Add("ListBoxBackground", new SchemeColourEntry(4291611852, 4278190080));
            _dictionary.Add("ListBoxBorder", new SchemeColourEntry(4292467161, 4278190080));
            _dictionary.Add("LightListBoxBorder", new SchemeColourEntry(4288124823, 4278190080));
            _dictionary.Add("ListBoxHighlight", new SystemAccentSchemeColourEntry(4294932992, 4294967295));
            _dictionary.Add("ListBoxHighlightBorder", new SchemeColourEntry(4280965498, 4278190080));
            _dictionary.Add("ListBoxMouseOver", new SystemAccentSchemeColourEntry(1442806272, 4278190080));
            _dictionary.Add("ListItemForeground", new SchemeColourEntry(4279176975, 4278190080));
            _dictionary.Add("ListItemBackground", new SchemeColourEntry(4292467161, 4278190080));
            _dictionary.Add("ListItemDisabledForeground", new SchemeColourEntry(4285756275, 4278190080));
            // All three mouse-over keys, the foreground included, pass the same 4290098613, so
            // hover foreground and background start out identical.
            _dictionary.Add("ListItemMouseOverForeground", new SchemeColourEntry(4290098613, 4278190080));
            _dictionary.Add("ListItemMouseOverBackground", new SchemeColourEntry(4290098613, 4278190080));
            _dictionary.Add("ListItemMouseOverBorder", new SchemeColourEntry(4290098613, 4278190080));
            // Selected and highlight rows share 4282532418 for background and border and differ
            // only in the foreground: 4293980400 for selected, and 4291611852, the BaseBackground
            // literal, for highlight.
            _dictionary.Add("ListItemSelectedForeground", new SchemeColourEntry(4293980400, 4278190080));
            _dictionary.Add("ListItemSelectedBackground", new SchemeColourEntry(4282532418, 4278190080));
            _dictionary.Add("ListItemSelectedBorder", new SchemeColourEntry(4282532418, 4278190080));
            _dictionary.Add("ListItemHighlightForeground", new SchemeColourEntry(4291611852, 4278190080));
            _dictionary.Add("ListItemHighlightBackground", new SchemeColourEntry(4282532418, 4278190080));
            _dictionary.Add("ListItemHighlightBorder", new SchemeColourEntry(4282532418, 4278190080));
            _dictionary.Add("ListItemModifiedBorder", new SchemeColourEntry(4281546946, 4278190080));
            // The alternating rows differ: ListItemRowBackground uses 4291019715 and
            // ListItemRowAltBackground repeats BaseBackgroundPlus2.
            _dictionary.Add("ListItemRowBackground", new SchemeColourEntry(4291019715, 4278190080));
            _dictionary.Add("ListItemRowAltBackground", new SchemeColourEntry(4291282887, 4278190080));
            _dictionary.Add("ListViewBorder", new SchemeColourEntry(4292467161, 4278190080));
            _dictionary.Add("ListViewColumnHeaderBackground", new SchemeColourEntry(4292072403, 4278190080));
            _dictionary.Add("LogConsoleRowBackground", new SchemeColourEntry(4292467161, 4278190080));
            _dictionary.Add("MainWindowActiveTitleBar", new SchemeColourEntry(4292467161, 4278190080));
            _dictionary.Add("MainWindowActiveTitleBarBorder", new SchemeColourEntry(4292730333, 4278190080));
            _dictionary.Add("MainWindowBackground", new SchemeColourEntry(4293848814, 4278190080));
            _dictionary.Add("MenuPopup", new SchemeColourEntry(4293190883, 4278190080));
            _dictionary.Add("MenuPopupBorder", new SchemeColourEntry(4289572269, 4278190080));
            _dictionary.Add("MenuSeparator", new SchemeColourEntry(4291611852, 4278190080));
            _dictionary.Add("MouseOverHighlight", new SchemeColourEntry(4278190080, 4278190080));
            _dictionary.Add("PageBackground", new SchemeColourEntry(4291414473, 4278190080));
            _dictionary.Add("PageBorder", new SchemeColourEntry(4288256409, 4278190080));
            _dictionary.Add("Palette", new SchemeColourEntry(4291611852, 4278190080));
            _dictionary.Add("Pane", new SchemeColourEntry(4288256409, 4278190080));
            _dictionary.Add("PaneHighlight", new SchemeColourEntry(4291611852, 4278190080));
            _dictionary.Add("PanelBackground", new SchemeColourEntry(4291282887, 4278190080));
            _dictionary.Add("PanelHeaderBackground", new SchemeColourEntry(4290230199, 4278190080));
            _dictionary.Add("PanelFooterBackground", new SchemeColourEntry(4290230199, 4278190080));
            _dictionary.Add("PanelContentBackground", new SchemeColourEntry(4290953922, 4278190080));
            _dictionary.Add("PanelSeparator", new SchemeColourEntry(4292467161, 4278190080));
            _dictionary.Add("PersonaBarActiveForeground", new SchemeColourEntry(4294967295, 4278190080));
            _dictionary.Add("PersonaBarInactiveForeground", new SchemeColourEntry(4294967295, 4281545523));
            // PointOfViewBorder is the only entry whose two arguments are both 0. The four
            // numbered background keys that follow all take 4294967295 as the second argument, and
            // their first argument falls from 4294967295 through 4294309365 and 4294111986 to
            // 4293980400.
            _dictionary.Add("PointOfViewBorder", new SchemeColourEntry(0, 0));
            _dictionary.Add("PointOfViewBackgroundColour0", new SchemeColourEntry(4294967295, 4294967295));
            _dictionary.Add("PointOfViewBackgroundColour1", new SchemeColourEntry(4294309365, 4294967295));
            _dictionary.Add("PointOfViewBackgroundColour2", new SchemeColourEntry(4294111986, 4294967295));
            _dictionary.Add("PointOfViewBackgroundColour3", new SchemeColourEntry(4293980400, 4294967295));
            _dictionary.Add("Preferences_HilightedBackground", new SchemeColourEntry(4292730333, 4278190080));
            _dictionary.Add("PreviewBackground", new SchemeColourEntry(4294967295, 4294967295));
            _dictionary.Add("ProgressBarHighlight", new SystemAccentSchemeColourEntry(4294932992, 4294967295));
            // The two RangeSlider entries place 16777215 in opposite positions: second in the
            // background, first in the foreground.
            _dictionary.Add("RangeSliderBackground", new SchemeColourEntry(4292927712, 16777215));
            _dictionary.Add("RangeSliderForeground", new SchemeColourEntry(16777215, 4284121766));
            _dictionary.Add("RangeSliderHighlight", new SystemAccentSchemeColourEntry(4294932992, 4294967295));
            _dictionary.Add("Recessed", new SchemeColourEntry(4290624957, 4278190080));
            // The Registration button and text keys start with 0 and vary only the second
            // argument. The keys from RegistrationPrimaryBackground to RegistrationLogoBackground
            // pass 4294967295 second instead, and RegistrationDivider reverses the pattern with 0
            // as the second argument.
            _dictionary.Add("RegistrationPrimaryButtonColour", new SchemeColourEntry(0, 4283073052));
            _dictionary.Add("RegistrationPrimaryButtonHighlightTextColour", new SchemeColourEntry(0, 4278190080));
            _dictionary.Add("RegistrationSecondaryButtonColour", new SchemeColourEntry(0, 4290737923));
            _dictionary.Add("RegistrationSecondaryButtonHighlightTextColour", new SchemeColourEntry(0, 4278190080));
            _dictionary.Add("RegistrationTertiaryButtonColour", new SchemeColourEntry(0, 4280624421));
            _dictionary.Add("RegistrationTertiaryButtonHighlightTextColour", new SchemeColourEntry(0, 4294967295));
            _dictionary.Add("RegistrationDisabledButtonColour", new SchemeColourEntry(0, 4287401100));
            _dictionary.Add("RegistrationDisabledButtonTextColour", new SchemeColourEntry(0, 4282400832));
            _dictionary.Add("RegistrationPrimaryBackground", new SchemeColourEntry(4294638330, 4294967295));
            _dictionary.Add("RegistrationSecondaryBackground", new SchemeColourEntry(4293980400, 4294967295));
            _dictionary.Add("RegistrationInnerBorder", new SchemeColourEntry(4290624957, 4294967295));
            _dictionary.Add("RegistrationInnerBackground", new SchemeColourEntry(4294967295, 4294967295));
            _dictionary.Add("RegistrationLogoBackground", new SchemeColourEntry(4294243572, 4294967295));
            _dictionary.Add("RegistrationPrimaryText", new SchemeColourEntry(0, 4282598211));
            _dictionary.Add("RegistrationSecondaryText", new SchemeColourEntry(0, 4284703587));
            _dictionary.Add("RegistrationTertiaryText", new SchemeColourEntry(0, 4286808963));
            _dictionary.Add("RegistrationLinkText", new SchemeColourEntry(0, 4289161768));
            _dictionary.Add("RegistrationDivider", new SchemeColourEntry(4290295992, 0));
            _dictionary.Add("RoundSliderBackground", new SchemeColourEntry(4294309365, 16777215));
            _dictionary.Add("RoundSliderBorder", new SchemeColourEntry(4294309365, 16777215));
            _dictionary.Add("RoundSliderBackgroundColour1", new SchemeColourEntry(4294309365, 4278190080));
            _dictionary.Add("RoundSliderBackgroundColour2", new SchemeColourEntry(4294309365, 4278190080));
            _dictionary.Add("RoundSliderBackgroundColour3", new SchemeColourEntry(4294309365, 4278190080));
            // The ruler keys repeat the table-header literals exactly: RulerBackgroundColour
            // matches TableHeaderBackgroundColour, RulerTextColour matches TableHeaderTextColour
            // and RulerTickColour matches TableHeaderLineColour. RulerDragIndicator follows the
            // table-header block but has its own second value.
            _dictionary.Add("RulerBackgroundColour", new SchemeColourEntry(3434789562, 4278190080));
            _dictionary.Add("RulerTextColour", new SchemeColourEntry(4278190080, 4282400832));
            _dictionary.Add("RulerTickColour", new SchemeColourEntry(4278190080, 3425907507));
            _dictionary.Add("TableHeaderBackgroundColour", new SchemeColourEntry(3434789562, 4278190080));
            _dictionary.Add("TableHeaderBackgroundSelectedColour", new SchemeColourEntry(3437355489, 4278190080));
            _dictionary.Add("TableHeaderTextColour", new SchemeColourEntry(4278190080, 4282400832));
            _dictionary.Add("TableHeaderLineColour", new SchemeColourEntry(4278190080, 3425907507));
            _dictionary.Add("RulerDragIndicator", new SchemeColourEntry(4278190080, 4291009301));
            _dictionary.Add("ScrollbarBackground", new SchemeColourEntry(4290953922, 4278190080));
            // ScrollbarForeground shares 4286545791 with ComboBoxButtonBackground,
            // SplineEditorBorder and SplineEditorGridBrush.
            _dictionary.Add("ScrollbarForeground", new SchemeColourEntry(4286545791, 4278190080));
            _dictionary.Add("ScrollbarMouseOver", new SchemeColourEntry(4281545523, 4278190080));
            _dictionary.Add("ScrollbarPressed", new SchemeColourEntry(4279900698, 4278190080));
            _dictionary.Add("ScrollBarComboBoxBorder", new SchemeColourEntry(4291611852, 4278190080));
            _dictionary.Add("SeparatorFirstLine", new SchemeColourEntry(4292467161, 4278190080));
            _dictionary.Add("SeparatorSecondLine", new SchemeColourEntry(4286611584, 4278190080));
            _dictionary.Add("SliderTickMarks", new SchemeColourEntry(4283256141, 4278190080));
            _dictionary.Add("SplineEditorBorder", new SchemeColourEntry(4286545791, 4278190080));
            _dictionary.Add("SplineEditorBackground1", new SchemeColourEntry(4293322470, 4278190080));
            _dictionary.Add("SplineEditorBackground2", new SchemeColourEntry(4293322470, 4278190080));
            _dictionary.Add("SplineEditorGridBrush", new SchemeColourEntry(4286545791, 4278190080));
            _dictionary.Add("SplineEditorSubGridBrush", new SchemeColourEntry(4290756543, 4278190080));
            _dictionary.Add("SplineEditorStroke", new SchemeColourEntry(4278190080, 4278190080));
            _dictionary.Add("SplineEditorSelectedNode", new SchemeColourEntry(4294967295, 4278190080));
            _dictionary.Add("StepperControlBorder", new SchemeColourEntry(4292467161, 4278190080));
            _dictionary.Add("StatusBarForeground", new SchemeColourEntry(4278190080, 4283256141));
            _dictionary.Add("StatusBarFormattedForeground", new SchemeColourEntry(4278190080, 4279176975));
            _dictionary.Add("StudioBackground", new SchemeColourEntry(4286611584, 4278190080));
            // Both Swatch keys pass 16777215 second, like RangeSliderBackground and the first two
            // RoundSlider keys.
            _dictionary.Add("SwatchCellBorder", new SchemeColourEntry(4294967295, 16777215));
            _dictionary.Add("SwatchCellSelectionBorder", new SchemeColourEntry(4278195491, 16777215));
            _dictionary.Add("TabItemMouseOverBackgroundGradient", new SchemeColourEntry(4290953922, 4278190080));
            _dictionary.Add("TabItemMouseOverBorder", new SchemeColourEntry(4290953922, 4278190080));
            // The application tab and document tab keys use the same two literals in opposite
            // roles: TabItemSelectedTab and DocumentTabNormal take 4291414473, which
            // PageBackground also uses, while TabNormal and DocumentTabItemSelectedTab take
            // 4292927712.
            _dictionary.Add("TabItemSelectedTab", new SchemeColourEntry(4291414473, 4278190080));
            _dictionary.Add("TabNormal", new SchemeColourEntry(4292927712, 4278190080));
            _dictionary.Add("DocumentTabItemSelectedTab", new SchemeColourEntry(4292927712, 4278190080));
            _dictionary.Add("DocumentTabNormal", new SchemeColourEntry(4291414473, 4278190080));
            _dictionary.Add("TabSelection", new SchemeColourEntry(4291282887, 4278190080));
            _dictionary.Add("ThemeHighlight", new SystemAccentSchemeColourEntry(4294932992, 4294967295));
            _dictionary.Add("ThemeBackground", new SchemeColourEntry(4292467161, 4278190080));
            _dictionary.Add("ThumbBegin", new SchemeColourEntry(4292467161, 4278190080));
            _dictionary.Add("ThumbEnd", new SchemeColourEntry(4292467161, 4278190080));
            _dictionary.Add("ThumbStroke", new SchemeColourEntry(4292927712, 4278190080));
            _dictionary.Add("ToggleListBox_Border", new SchemeColourEntry(4292730333, 4278190080));
            // ToggleListBoxItem and ToolBarButton states share literals: hover 4291940817, pressed
            // background 4292993505, pressed border 4283256141 and selected border 4288256409.
            // Their selected backgrounds differ, 4294309365 here and 4292993505 for the toolbar
            // button.
            _dictionary.Add("ToggleListBoxItem_Background", new SchemeColourEntry(4292269782, 4278190080));
            _dictionary.Add("ToggleListBoxItem_Border", new SchemeColourEntry(4292269782, 4278190080));
            _dictionary.Add("ToggleListBoxItem_PressedBorder", new SchemeColourEntry(4283256141, 4278190080));
            _dictionary.Add("ToggleListBoxItem_SelectedBorder", new SchemeColourEntry(4288256409, 4278190080));
            _dictionary.Add("ToggleListBoxItem_HoverBackground", new SchemeColourEntry(4291940817, 4278190080));
            _dictionary.Add("ToggleListBoxItem_PressedBackground", new SchemeColourEntry(4292993505, 4278190080));
            _dictionary.Add("ToggleListBoxItem_SelectedBackground", new SchemeColourEntry(4294309365, 4278190080));
            _dictionary.Add("ToggleListBoxItem_SelectedForeground", new SchemeColourEntry(4278190080, 4279176975));
            _dictionary.Add("TokenItemBackground", new SystemAccentSchemeColourEntry(4294932992, 4278190080, -0.75));
            // The second argument 4293980400 matches the one in CommitButtonForeground.
            _dictionary.Add("TokenItemForeground", new SchemeColourEntry(4278190080, 4293980400));
            _dictionary.Add("TokenEditorBackground", new SchemeColourEntry(4292467161, 4278190080));
            _dictionary.Add("TokenEditorForeground", new SchemeColourEntry(4278190080, 4279176975));
            _dictionary.Add("ToolbarRecessed", new SchemeColourEntry(4288256409, 4278190080));
            _dictionary.Add("ToolBarTop", new SchemeColourEntry(4291085508, 4278190080));
            _dictionary.Add("ToolBarBottom", new SchemeColourEntry(4291611852, 4278190080));
            _dictionary.Add("ToolBarBackground", new SchemeColourEntry(4289769648, 4278190080));
            _dictionary.Add("ToolBarRadioBackground", new SchemeColourEntry(4292664540, 4278190080));
            _dictionary.Add("ToolBarBorder", new SchemeColourEntry(4291611852, 4278190080));
            _dictionary.Add("ToolBarBottomBorder", new SchemeColourEntry(4291611852, 4278190080));
            _dictionary.Add("ToolBarButton_HoverBackground", new SchemeColourEntry(4291940817, 4278190080));
            _dictionary.Add("ToolBarButton_PressedBackground", new SchemeColourEntry(4292993505, 4278190080));
            _dictionary.Add("ToolBarButton_SelectedBackground", new SchemeColourEntry(4292993505, 4278190080));
            _dictionary.Add("ToolBarButton_PressedBorder", new SchemeColourEntry(4283256141, 4278190080));
            _dictionary.Add("ToolBarButton_SelectedBorder", new SchemeColourEntry(4288256409, 4278190080));
            _dictionary.Add("ToolBarTopBorder", new SchemeColourEntry(4292730333, 4278190080));
            // The ToolTray and ToolBar button pressed and checked borders all pass 4293322470, the
            // BaseBackgroundMinus8 literal. The background pairs use Minus6 (4292730333), Minus2
            // (4291940817), Minus8 and Minus4 (4292467161).
            _dictionary.Add("ToolTrayButtonPressedBorder", new SchemeColourEntry(4293322470, 4278190080));
            _dictionary.Add("ToolTrayButtonPressedBackgroundColour1", new SchemeColourEntry(4292730333, 4278190080));
            _dictionary.Add("ToolTrayButtonPressedBackgroundColour2", new SchemeColourEntry(4291940817, 4278190080));
            _dictionary.Add("ToolTrayButtonCheckedBorder", new SchemeColourEntry(4293322470, 4278190080));
            _dictionary.Add("ToolTrayButtonCheckedBackgroundColour1", new SchemeColourEntry(4293322470, 4278190080));
            _dictionary.Add("ToolTrayButtonCheckedBackgroundColour2", new SchemeColourEntry(4292467161, 4278190080));
            _dictionary.Add("ToolBarPersonaButton_CheckedBorder", new SchemeColourEntry(4293322470, 4278190080));
            _dictionary.Add("ToolBarPersonaButton_PressedBorder", new SchemeColourEntry(4293322470, 4278190080));
            _dictionary.Add("ToolSelected", new SchemeColourEntry(4283782485, 4278190080));
            _dictionary.Add("ToolHover", new SchemeColourEntry(4287598479, 4278190080));
            _dictionary.Add("ToolAsset", new SchemeColourEntry(4290493371, 4278190080));
            _dictionary.Add("White", new SchemeColourEntry(4278190080, 4278190080));
            // WelcomeHeaderBackground and WelcomeFooterBackground share 4292467677.
            _dictionary.Add("WelcomeBodyBackground", new SchemeColourEntry(4293191144, 4278190080));
            _dictionary.Add("WelcomeHeaderBackground", new SchemeColourEntry(4292467677, 4278190080));
            _dictionary.Add("WelcomeFooterBackground", new SchemeColourEntry(4292467677, 4278190080));
            _dictionary.Add("WelcomeNavbarBackground", new SchemeColourEntry(4291809231, 4278190080));
            _dictionary.Add("WelcomeCloseButtonBackground", new SchemeColourEntry(4291151816, 4278190080));
            _dictionary.Add("WelcomeNewButtonBackground", new SchemeColourEntry(4290362048, 4278190080));
            _dictionary.Add("WorkspaceBackground", new SchemeColourEntry(4292467161, 4278190080));
            // MarqueeBackground and MarqueeBorder are identical accent entries and the last two of
            // the fourteen.
            _dictionary.Add("MarqueeBackground", new SystemAccentSchemeColourEntry(4294932992, 4294967295));
            _dictionary.Add("MarqueeBorder", new SystemAccentSchemeColourEntry(4294932992, 4294967295));
            _dictionary.Add("IndexEntryContext", new SchemeColourEntry(16777215, 4282335039));
            _dictionary.Add("IndexPreviewDropHighlight", new SchemeColourEntry(2572845734, 4278190080));
            _dictionary.Add("CurrentViewSpreadHighlight", new SchemeColourEntry(4286019447, 4278190080));
            // WindowBorder repeats the 4293848814 literal of MainWindowBackground and is the final
            // Add; once it runs, the constructor returns with every key above present.
            _dictionary.Add("WindowBorder", new SchemeColourEntry(4293848814, 4278190080));
        }
    }
}
