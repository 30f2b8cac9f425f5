/*
 * Builds the dark colour scheme: the constructor passes a scheme id to the ColourScheme base class
 * and then fills the inherited _dictionary with one entry per string key. Most entries are
 * SchemeColourEntry values made from two 32-bit hex numbers. The others carry a single double, a
 * set of four doubles, a Thickness, or a SystemAccentSchemeColourEntry, which takes a hex pair and
 * sometimes a third number. The file holds no lookup or event logic, so editing it changes only
 * which keys exist and what values they hold. The one order rule is the language's: the base
 * constructor runs before the first Add, so _dictionary must already exist by then.
 */
using Velmelia.Interop.Persona.Resources.Schemes;
using System.Windows;

namespace Velmelia.Affinity.Resources.Schemes
{
	/// <summary>
	/// Dark ColourScheme colours.
	/// </summary>
	public class DarkScheme : ColourScheme
	{
		/// <summary>
		/// Static field initialisers run before the first instance constructor, so base(SchemeId)
		/// receives the value copied from UserInterfaceSettings.DarkSchemeId. The field is public
		/// and not readonly, so an assignment made before a DarkScheme is built changes the id that
		/// instance passes to the base class.
		/// </summary>
		public static string SchemeId = Velmelia.Interop.Persona.Settings.UserInterfaceSettings.DarkSchemeId;

		/// <summary>
		/// Constructs a new DarkScheme.
		/// </summary>
		public DarkScheme() : base(SchemeId)
		{
			// Application Background
			_dictionary.Add("Application", new SchemeColourEntry(0xFF75F1A7, 0xFFFFFFFF));

			// Anchor control active node colour
			_dictionary.Add("AnchorControl_ActiveNode", new SchemeColourEntry(0xFFFFFFFF, 0xFFFFFFFF));

			// Anchor control disabled node colour (desaturated)
			_dictionary.Add("AnchorControl_DisabledNode", new SchemeColourEntry(0xFF666666, 0xFFFFFFFF));

			// Anchor control enabled node colour (desaturated)
			_dictionary.Add("AnchorControl_EnabledNode", new SchemeColourEntry(0xFFB8B8B8, 0xFFFFFFFF));

			// Anchor control fill colour if anchor is enabled (desaturated)
			_dictionary.Add("AnchorControl_FillEnabled", new SchemeColourEntry(0xFF666666, 0xFFFFFFFF));

			// Anchor control fill colour if anchor is disabled (desaturated)
			_dictionary.Add("AnchorControl_FillDisabled", new SchemeColourEntry(0xFF666666, 0xFFFFFFFF));

			// Anchor control border colour if anchor is enabled (desaturated)
			_dictionary.Add("AnchorControl_StrokeEnabled", new SchemeColourEntry(0x00000000, 0xFFFFFFFF));

			// Anchor control border colour if anchor is disabled (desaturated)
			_dictionary.Add("AnchorControl_StrokeDisabled", new SchemeColourEntry(0x00000000, 0xFFFFFFFF));

			// Artboard panel background colour (desaturated). Does not depend on Theme Highlight Colour.
			_dictionary.Add("ArtboardGreyLevel", new SchemeColourEntry(0.135, 0.0, 1.0, 0.135));

			// Artboard panel background colour (desaturated). Does not depend on Theme Highlight Colour.
			_dictionary.Add("BackgroundGreyLevel", new SchemeColourEntry(0.135, 0.0, 1.0, 0.135));

			// The BaseBackground family is a ladder of greys around 0x33 per channel. The Plus
			// entries step up by 5, 10, 16 and 21 (0x38, 0x3D, 0x43, 0x48), and the Minus entries
			// step down by 5, 11, 17 and 26 (0x2E, 0x28, 0x22, 0x19).
			_dictionary.Add("BaseBackground", new SchemeColourEntry(0xFF333333, 0xFFFFFFFF));
			// Worked step: each channel of 0xFF383838 is 0x38, five above the 0x33 in
			// BaseBackground. The same value is reused for PanelBackground, LayerChild0 and
			// ListItemRowAltBackground.
			_dictionary.Add("BaseBackgroundPlus2", new SchemeColourEntry(0xFF383838, 0xFFFFFFFF));
			_dictionary.Add("BaseBackgroundPlus4", new SchemeColourEntry(0xFF3D3D3D, 0xFFFFFFFF));
			_dictionary.Add("BaseBackgroundPlus6", new SchemeColourEntry(0xFF434343, 0xFFFFFFFF));
			_dictionary.Add("BaseBackgroundPlus8", new SchemeColourEntry(0xFF484848, 0xFFFFFFFF));
			// The Minus steps are not mirror images of the Plus steps. Minus8 at 0x19 is 26 below
			// the base, while Plus8 at 0x48 is 21 above it.
			_dictionary.Add("BaseBackgroundMinus2", new SchemeColourEntry(0xFF2E2E2E, 0xFFFFFFFF));
			_dictionary.Add("BaseBackgroundMinus4", new SchemeColourEntry(0xFF282828, 0xFFFFFFFF));
			_dictionary.Add("BaseBackgroundMinus6", new SchemeColourEntry(0xFF222222, 0xFFFFFFFF));
			_dictionary.Add("BaseBackgroundMinus8", new SchemeColourEntry(0xFF191919, 0xFFFFFFFF));
			// The hex value sits in the second argument, with zero in the first. Many of the Text
			// and Foreground keys below use this same layout.
			_dictionary.Add("BaseForeground", new SchemeColourEntry(0x00000000, 0xFFF2F2F2));
			// At 0x1C per channel this border lies between BaseBackgroundMinus6 (0x22) and Minus8
			// (0x19), so it is not one of the ladder steps.
			_dictionary.Add("BaseBorder", new SchemeColourEntry(0xFF1C1C1C, 0xFFFFFFFF));

			// Both arguments are all-ones, so this entry holds the same value whichever of its two
			// slots a reader takes.
			_dictionary.Add("BrushPreview", new SchemeColourEntry(0xFFFFFFFF, 0xFFFFFFFF));
			_dictionary.Add("BrushStrokeOffsetCellBackground", new SchemeColourEntry(0x00000000, 0xFFFFFFFF));
			// This uses the four-double overload. In every four-double entry in this constructor,
			// the first and fourth numbers are equal and lie between the second and third; here
			// all four are zero.
			_dictionary.Add("BrushStrokeOffsetCellMask", new SchemeColourEntry(0.0, 0.0, 0.0, 0.0));
			_dictionary.Add("BrushStrokeOffsetCellHandle", new SchemeColourEntry(0xFF1308CA, 0xFFFFFFFF));

			// Button Colors
			_dictionary.Add("ButtonBackground", new SchemeColourEntry(0xFF4F4F4F, 0xFFFFFFFF));
			// Shares 0xFF4F4F4F with ButtonBackground and ButtonDisabledBorder. Change them
			// together if the button edge should stay the same colour as its fill.
			_dictionary.Add("ButtonBorder", new SchemeColourEntry(0xFF4F4F4F, 0xFFFFFFFF));
			_dictionary.Add("ButtonDefault", new SchemeColourEntry(0xFFF0F0F0, 0xFFFFFFFF));
			// The light value here is in the second slot with zero first, the reverse of
			// ButtonDefault on the line above.
			_dictionary.Add("ButtonDefaultText", new SchemeColourEntry(0x00000000, 0xFFF0F0F0));
			_dictionary.Add("ButtonDisabledForeground", new SchemeColourEntry(0xFF939393, 0xFFFFFFFF));
			_dictionary.Add("ButtonDisabledBackground", new SchemeColourEntry(0xFF424242, 0xFFFFFFFF));
			_dictionary.Add("ButtonDisabledBorder", new SchemeColourEntry(0xFF4F4F4F, 0xFFFFFFFF));
			// This entry has 0xFFF0F0F0 first and zero second, the opposite layout from
			// ButtonDefaultText and CommandBarText.
			_dictionary.Add("ButtonForeground", new SchemeColourEntry(0xFFF0F0F0, 0x00000000));
			_dictionary.Add("ButtonMouseOver", new SchemeColourEntry(0xFFFFFFFF, 0xFFFFFFFF));
			_dictionary.Add("ButtonPressedForeground", new SchemeColourEntry(0xFFF0F0F0, 0xFFFFFFFF));
			// Pressed background and border share 0xFF282828. ComboBoxButtonMouseDown,
			// ExpanderHeaderBackground and the export borders reuse the same value.
			_dictionary.Add("ButtonPressedBackground", new SchemeColourEntry(0xFF282828, 0xFFFFFFFF));
			_dictionary.Add("ButtonPressedBorder", new SchemeColourEntry(0xFF282828, 0xFFFFFFFF));
			// The top byte is 0x18 rather than the 0xFF carried by its neighbours; the lower three
			// bytes are all-ones.
			_dictionary.Add("ButtonTopHighlight", new SchemeColourEntry(0x18FFFFFF, 0xFFFFFFFF));

			// Category Header Background Panel
			_dictionary.Add("CategoryHeaderBackground", new SchemeColourEntry(0xFF2B2B2B, 0xFFFFFFFF));

			// Preferences Dialogue Category Background Panel
			_dictionary.Add("CategoryBackground", new SchemeColourEntry(0xFF3A3A3A, 0xFFFFFFFF));
			// The same 0xFFF0F0F0 appears in ButtonDefault and InputBackground, so this grey is
			// repeated across several unrelated keys.
			_dictionary.Add("CheckMarkBackground", new SchemeColourEntry(0xFFF0F0F0, 0xFFFFFFFF));

			// Layer toggle button for the Layer Overlay (Compund placement)
			_dictionary.Add("CheckMarkLayerToggleButtonForeground", new SchemeColourEntry(0xFFFFFFFF, 0xFFBCBCBC));

			// The second value, 0xFFBDBDBD, is one step away from the 0xFFBCBCBC used by
			// CheckMarkLayerToggleButtonForeground.
			_dictionary.Add("CheckMarkToggleButtonForeground", new SchemeColourEntry(0xFFFFFFFF, 0xFFBDBDBD));
			_dictionary.Add("CheckMarkToggleButtonBackground", new SchemeColourEntry(0xFF1F1F1F, 0xFFFFFFFF));
			// This is the first SystemAccentSchemeColourEntry. Every entry of that type in this
			// constructor passes 0xFFFF7A00 first, except ListBoxMouseOver, which passes
			// 0x55FF7A00. Each one passes all-ones second.
			_dictionary.Add("CheckMarkToggleButtonBackgroundChecked", new SystemAccentSchemeColourEntry(0xFFFF7A00, 0xFFFFFFFF));
			// This border entry and three more below it (DefaultBorderChecked, MouseOverBorder and
			// DisabledBorder) pass zero first and all-ones second.
			_dictionary.Add("CheckMarkToggleButtonDefaultBorder", new SchemeColourEntry(0x00000000, 0xFFFFFFFF));
			_dictionary.Add("CheckMarkToggleButtonDefaultBorderChecked", new SchemeColourEntry(0x00000000, 0xFFFFFFFF));
			_dictionary.Add("CheckMarkToggleButtonMouseOverBorder", new SchemeColourEntry(0x00000000, 0xFFFFFFFF));
			_dictionary.Add("CheckMarkToggleButtonMouseOverForeground", new SchemeColourEntry(0xFFFFFFFF, 0xFFFFFFFF));
			_dictionary.Add("CheckMarkToggleButtonDisabledBorder", new SchemeColourEntry(0x00000000, 0xFFFFFFFF));

			// Colour slider (colour shades and tint) drop shadow.
			_dictionary.Add("ColourSliderDropShadow", new SchemeColourEntry(0xFF515151, 0xFFFFFFFF));
			// Colour slider (colour shades and tint) border.
			_dictionary.Add("ColourSliderInnerBorder", new SchemeColourEntry(0xFF2E2E2E, 0xFFFFFFFF));

			// Combobox Colors
			_dictionary.Add("ComboBoxForeground", new SchemeColourEntry(0xFFF0F0F0, 0xFFFFFFFF));
			// The same 0xFF4F4F4F is used for ButtonBackground, ControlBackground,
			// ToolBarBackground and ListItemBackground.
			_dictionary.Add("ComboBoxBackground", new SchemeColourEntry(0xFF4F4F4F, 0xFFFFFFFF));
			// 0xFF1F1F1F is shared with CheckMarkToggleButtonBackground, RangeSliderBackground,
			// TabNormal and LayerRowBorder.
			_dictionary.Add("ComboBoxEditableBackground", new SchemeColourEntry(0xFF1F1F1F, 0xFFFFFFFF));
			// The top byte is 0x00 while the lower bytes repeat the 4F4F4F of ComboBoxBackground.
			// The other ComboBox entries carry 0xFF there.
			_dictionary.Add("ComboBoxBorder", new SchemeColourEntry(0x004F4F4F, 0xFFFFFFFF));
			// The inner shadow at 0x2D per channel is one step darker than
			// ColourSliderInnerBorder's 0x2E.
			_dictionary.Add("ComboBoxBorderInnerShadow", new SchemeColourEntry(0xFF2D2D2D, 0xFFFFFFFF));
			// The mouse-over border matches BaseBackground and InputMouseOverBorder at 0xFF333333.
			_dictionary.Add("ComboBoxMouseOverBorder", new SchemeColourEntry(0xFF333333, 0xFFFFFFFF));
			_dictionary.Add("ComboBoxDisabledForeground", new SchemeColourEntry(0xFF8C8C8C, 0xFFFFFFFF));
			// The disabled background and the disabled border on the next line share 0xFF303030.
			_dictionary.Add("ComboBoxDisabledBackground", new SchemeColourEntry(0xFF303030, 0xFFFFFFFF));
			_dictionary.Add("ComboBoxDisabledBorder", new SchemeColourEntry(0xFF303030, 0xFFFFFFFF));
			// At 0x80 per channel, the drop-down button is lighter than the 0x4F combo body.
			_dictionary.Add("ComboBoxButtonBackground", new SchemeColourEntry(0xFF808080, 0xFFFFFFFF));
			_dictionary.Add("ComboBoxButtonBorder", new SchemeColourEntry(0xFF4F4F4F, 0xFFFFFFFF));
			// The mouse-down border and background share 0xFF282828, the same value as
			// ButtonPressedBackground.
			_dictionary.Add("ComboBoxButtonMouseDownBorder", new SchemeColourEntry(0xFF282828, 0xFFFFFFFF));
			_dictionary.Add("ComboBoxButtonMouseDownBackground", new SchemeColourEntry(0xFF282828, 0xFFFFFFFF));
			// The popup border at 0x4C is lighter than the 0x33 popup background below.
			_dictionary.Add("ComboBoxPopupBorder", new SchemeColourEntry(0xFF4C4C4C, 0xFFFFFFFF));
			_dictionary.Add("ComboBoxPopupBackground", new SchemeColourEntry(0xFF333333, 0xFFFFFFFF));

			// Used for command bar and context bar
			_dictionary.Add("CommandBarText", new SchemeColourEntry(0x00000000, 0xFFF0F0F0));
			// The second value, 0xFF939393, equals the first value of ButtonDisabledForeground,
			// DisabledForeground and CommandBarCheckBoxDisabled.
			_dictionary.Add("CommandBarTextInactive", new SchemeColourEntry(0x00000000, 0xFF939393));
			_dictionary.Add("CommandBarSelectedIconDisabled", new SchemeColourEntry(0xFFFFFFFF, 0xFFFFFFFF));
			// The value is in the first slot, unlike the text entries just above it.
			_dictionary.Add("CommandBarCheckBoxDisabled", new SchemeColourEntry(0xFF939393, 0xFFFFFFFF));

			// Colors for commit button
			_dictionary.Add("CommitButtonBackground", new SystemAccentSchemeColourEntry(0xFFFF7A00, 0xFFFFFFFF));
			// Text on the commit button follows the zero-first layout with 0xFFF0F0F0 second.
			_dictionary.Add("CommitButtonForeground", new SchemeColourEntry(0x00000000, 0xFFF0F0F0));
			
			// 0xFF3B3B3B is reused by DialogTitleBarBackground, ListBackground, ListBoxBackground
			// and ToolBarTop.
			_dictionary.Add("ContextBarBackground", new SchemeColourEntry(0xFF3B3B3B, 0xFFFFFFFF));
			// The separator uses BaseBackgroundMinus6's 0xFF222222.
			_dictionary.Add("ContextBarSeparator", new SchemeColourEntry(0xFF222222, 0xFFFFFFFF));

			// Background of controls depending on visual parent
			_dictionary.Add("ControlBackground", new SchemeColourEntry(0xFF4F4F4F, 0xFFFFFFFF));

			// Colour of a control border if not in focus
			_dictionary.Add("ControlBorder", new SchemeColourEntry(0xFF262626, 0xFFFFFFFF));

			// Colour of a control border when in focus 
			_dictionary.Add("ControlFocusBorder", new SchemeColourEntry(0xFF1F1F1F, 0xFFFFFFFF));
			// Second-slot 0xFFF0F0F0 matches CommandBarText, DialogText and ButtonDefaultText.
			_dictionary.Add("ControlForeground", new SchemeColourEntry(0x00000000, 0xFFF0F0F0));

			// Story 6678: New spline editor control
			_dictionary.Add("CurveCellBorder", new SchemeColourEntry(0xFFAAAAAA, 0xFFFFFFFF));
			// The grid brush at 0xA0 per channel is slightly darker than the 0xAA cell border
			// above.
			_dictionary.Add("CurveCellGridBrush", new SchemeColourEntry(0xFFA0A0A0, 0xFFFFFFFF));
			// 0xA57D59 in the lower three bytes also appears in RangeSliderForeground's second
			// value and in IndexPreviewDropHighlight.
			_dictionary.Add("CurveCellNodeBrush", new SchemeColourEntry(0xFFA57D59, 0xFFFFFFFF));
			// CurveCellBackground1 and CurveCellBackground2 are both 0xFF454545, so the two keys
			// give one shade until one of them is changed.
			_dictionary.Add("CurveCellBackground1", new SchemeColourEntry(0xFF454545, 0xFFFFFFFF));
			_dictionary.Add("CurveCellBackground2", new SchemeColourEntry(0xFF454545, 0xFFFFFFFF));
			// The top byte is 0x19 over a 0xF0F0F0 grey.
			_dictionary.Add("CurveCellStroke", new SchemeColourEntry(0x19F0F0F0, 0xFFFFFFFF));

			// The two close-button entries differ only in their first value; both pass all-ones
			// second.
			_dictionary.Add("CustomWindowTitleBarCloseButtonBackgroundRed", new SchemeColourEntry(0xFFFF6666, 0xFFFFFFFF));
			_dictionary.Add("CustomWindowTitleBarCloseButtonBackground", new SchemeColourEntry(0xFF666666, 0xFFFFFFFF));

			// The dialog panels step darker as they nest: 0x40 for the dialog, 0x3D for the inner
			// panel and 0x3A for the inner-inner panel.
			_dictionary.Add("DialogBackground", new SchemeColourEntry(0xFF404040, 0xFFFFFFFF));
			// Disabled dialog text puts 0xFF7F7F7F in the second slot.
			_dictionary.Add("DialogDisabledText", new SchemeColourEntry(0x00000000, 0xFF7F7F7F));
			_dictionary.Add("DialogInnerPanelBackground", new SchemeColourEntry(0xFF3D3D3D, 0xFFFFFFFF));
			// Inner panel borders run 0x38 and then 0x32 for the inner-inner border, each darker
			// than its panel.
			_dictionary.Add("DialogInnerPanelBorder", new SchemeColourEntry(0xFF383838, 0xFFFFFFFF));
			_dictionary.Add("DialogInnerInnerPanelBackground", new SchemeColourEntry(0xFF3A3A3A, 0xFFFFFFFF));
			_dictionary.Add("DialogInnerInnerPanelBorder", new SchemeColourEntry(0xFF323232, 0xFFFFFFFF));
			_dictionary.Add("DialogText", new SchemeColourEntry(0x00000000, 0xFFF0F0F0));
			// The title bar shares 0xFF3B3B3B with ContextBarBackground.
			_dictionary.Add("DialogTitleBarBackground", new SchemeColourEntry(0xFF3B3B3B, 0xFFFFFFFF));

			// The single-double overload is used here with a negative value, -0.25.
			_dictionary.Add("DisabledBrightness", new SchemeColourEntry(-0.25));
			// 0xFF8C8C8C in the second slot; the same grey is the first value of
			// ComboBoxDisabledForeground and InputDisabledForeground.
			_dictionary.Add("DisabledText", new SchemeColourEntry(0x00000000, 0xFF8C8C8C));

			// DisabledForeground and DisabledBackground repeat ButtonDisabledForeground
			// (0xFF939393) and ButtonDisabledBackground (0xFF424242).
			_dictionary.Add("DisabledForeground", new SchemeColourEntry(0xFF939393, 0xFFFFFFFF));
			_dictionary.Add("DisabledBackground", new SchemeColourEntry(0xFF424242, 0xFFFFFFFF));

			// The top byte is 0x33 over a 0x999999 grey, so it differs from the opaque 0xFF top
			// byte of most entries.
			_dictionary.Add("DockAdornerPreviewWindowFillBrush", new SchemeColourEntry(0x33999999, 0xFFFFFFFF));
			_dictionary.Add("DockAdornerInsertion", new SchemeColourEntry(0xFFED9564, 0xFFFFFFFF));

			// Image Editing Operations Effect Selection List View

			_dictionary.Add("EffectsSeparator", new SchemeColourEntry(0xFF5E5E5E, 0xFFFFFFFF));

			// 0xFF282828 also serves ThemeBackground, TokenEditorBackground and
			// MainWindowActiveTitleBar.
			_dictionary.Add("ExpanderHeaderBackground", new SchemeColourEntry(0xFF282828, 0xFFFFFFFF));

			// Colour of the User Defined Export item
			_dictionary.Add("ExportItemBackground", new SystemAccentSchemeColourEntry(0xFFFF7A00, 0xFFFFFFFF, -0.75));
			_dictionary.Add("ExportItemBorder", new SchemeColourEntry(0xFF282828, 0xFFFFFFFF));

			// Same three arguments as ExportItemBackground, including the trailing -0.75.
			_dictionary.Add("ExportFormatBackground", new SystemAccentSchemeColourEntry(0xFFFF7A00, 0xFFFFFFFF, -0.75));
			_dictionary.Add("ExportFormatBorder", new SchemeColourEntry(0xFF282828, 0xFFFFFFFF));
			// This is another single-double entry, holding 0.8.
			_dictionary.Add("FillContextDropShadowOpacity", new SchemeColourEntry(0.8));

			// The second value, 0xFF0D0D0D, matches the first value of StudioBackground.
			_dictionary.Add("FontCacheForeground", new SchemeColourEntry(0x00000000, 0xFF0D0D0D));

			// Flyout Area
			_dictionary.Add("FrameworkPopupBorder", new SchemeColourEntry(0xFF525252, 0xFFFFFFFF));
			// The popup background matches ComboBoxPopupBackground (0x33), and the border above
			// matches MenuPopupBorder (0x52).
			_dictionary.Add("FrameworkPopupBackground", new SchemeColourEntry(0xFF333333, 0xFFFFFFFF));
			// In this four-double set, 1.0 appears first and last and lies between 0.6 and 1.4.
			_dictionary.Add("GammaLevel", new SchemeColourEntry(1.0, 0.6, 1.4, 1.0));

			// Gradient Editor
			_dictionary.Add("GradientEditorMidPoint", new SchemeColourEntry(0xFF262626, 0xFFFFFFFF));

			// Colour of the Group Box border
			_dictionary.Add("GroupBoxDefaultBorder", new SchemeColourEntry(0xFF333333, 0xFFFFFFFF));

			// Used for background in bitmap statistics panel
			_dictionary.Add("HistogramBackground", new SchemeColourEntry(0xFF000000, 0xFFFFFFFF));

			// Used for background for current top level command chrome
			_dictionary.Add("HighlightBackground", new SchemeColourEntry(0xFF666666, 0xFFFFFFFF));

			// Both values are all-ones, set against the 0xFF000000 HistogramBackground.
			_dictionary.Add("HistogramForeground", new SchemeColourEntry(0xFFFFFFFF, 0xFFFFFFFF));


			_dictionary.Add("HotkeyBackground", new SchemeColourEntry(0xFF333333, 0xFFFFFFFF));
			// At 0x68 per channel, the border is lighter than the 0x33 hotkey background;
			// LightListBoxBorder uses the same value.
			_dictionary.Add("HotkeyBorder", new SchemeColourEntry(0xFF686868, 0xFFFFFFFF));

			// ImageBackground colour in file open dialogues
			_dictionary.Add("ImageBackground", new SchemeColourEntry(0xFF272727, 0xFFFFFFFF));
			// Both slots are all-ones, like White and BrushPreview.
			_dictionary.Add("ImageMaskBackground", new SchemeColourEntry(0xFFFFFFFF, 0xFFFFFFFF));


			// The top byte is 0xAA; LayerInlineTextEditorForeground uses 0x44 over the same white.
			_dictionary.Add("InlineTextEditorForeground", new SchemeColourEntry(0xAAFFFFFF, 0xFFFFFFFF));
			// The first slot holds 0xFF000000 rather than zero, so this foreground does not follow
			// the zero-first layout of the Text keys.
			_dictionary.Add("InputForeground", new SchemeColourEntry(0xFF000000, 0xFFFFFFFF));
			_dictionary.Add("InputBackground", new SchemeColourEntry(0xFFF0F0F0, 0xFFFFFFFF));
			// The input border at 0x26 matches ControlBorder, ListBoxBorder and
			// StepperControlBorder.
			_dictionary.Add("InputBorder", new SchemeColourEntry(0xFF262626, 0xFFFFFFFF));

			// Highlight border colour around the parent control that has children controls "adorned" onto it (i.e. between input border and adorned border)
			_dictionary.Add("InputAdornedBorder", new SystemAccentSchemeColourEntry(0xFFFF7A00, 0xFFFFFFFF));

			// The input mouse-over border is 0xFF333333, like ComboBoxMouseOverBorder.
			_dictionary.Add("InputMouseOverBorder", new SchemeColourEntry(0xFF333333, 0xFFFFFFFF));
			_dictionary.Add("InputDisabledForeground", new SchemeColourEntry(0xFF8C8C8C, 0xFFFFFFFF));
			// The disabled input background is 0x42, which is also DisabledBackground and
			// Recessed.
			_dictionary.Add("InputDisabledBackground", new SchemeColourEntry(0xFF424242, 0xFFFFFFFF));

			// The disabled border keeps InputBorder's 0xFF262626, so the border does not change
			// when an input is disabled.
			_dictionary.Add("InputDisabledBorder", new SchemeColourEntry(0xFF262626, 0xFFFFFFFF));

			// The label grey 0xFFADADAD sits in the second slot.
			_dictionary.Add("LabelForeground", new SchemeColourEntry(0x00000000, 0xFFADADAD));


			// Colours of the individual layers. Based on level.

			// Used for images
			_dictionary.Add("LayerChild0", new SchemeColourEntry(0xFF383838, 0xFFFFFFFF));

			// Used for calligraphic brush strokes and artistic text
			_dictionary.Add("LayerChild1", new SchemeColourEntry(0xFF5C5C5C, 0xFFFFFFFF));

			// Used for text
			_dictionary.Add("LayerChild2", new SchemeColourEntry(0xFF707070, 0xFFFFFFFF));

			// The Expand button for the Layer Overlay
			_dictionary.Add("LayerExpandButtonFill", new SchemeColourEntry(0xFF2A2A2A, 0xFFFFFFFF));
			// The stroke at 0xF0 is much lighter than the 0x2A fill above it.
			_dictionary.Add("LayerExpandButtonStroke", new SchemeColourEntry(0xFFF0F0F0, 0xFFFFFFFF));

			// The top byte is 0x44, lower than InlineTextEditorForeground's 0xAA.
			_dictionary.Add("LayerInlineTextEditorForeground", new SchemeColourEntry(0x44FFFFFF, 0xFFFFFFFF));

			_dictionary.Add("LayerItemSymbolMaster", new SchemeColourEntry(0xFFA5C72A, 0xFFFFFFFF));
			// 0x0066FF in the lower bytes is also used by LinkedBegin and LinkedEnd.
			_dictionary.Add("LayerItemSymbolSolid", new SchemeColourEntry(0xFF0066FF, 0xFFFFFFFF));
			_dictionary.Add("LayerRowBorder", new SchemeColourEntry(0xFF1F1F1F, 0xFFFFFFFF));
			// Row background and ancestor background share 0xFF333333; a selected ancestor moves
			// to 0x4D.
			_dictionary.Add("LayerRowBackground", new SchemeColourEntry(0xFF333333, 0xFFFFFFFF));
			_dictionary.Add("LayerRowAncestorBackground", new SchemeColourEntry(0xFF333333, 0xFFFFFFFF));
			_dictionary.Add("LayerRowAncestorBackgroundSelected", new SchemeColourEntry(0xFF4D4D4D, 0xFFFFFFFF));
			// This SystemAccentSchemeColourEntry passes -0.75 as a third argument, as
			// ExportItemBackground, ExportFormatBackground and TokenItemBackground do.
			_dictionary.Add("LayerRowChildBackgroundSelected", new SystemAccentSchemeColourEntry(0xFFFF7A00, 0xFFFFFFFF, -0.75));
			_dictionary.Add("LayerRowEnclosureBackground", new SchemeColourEntry(0xFF292929, 0xFFFFFFFF));
			// Thumbnail borders: black normally, and all-ones when selected on the next line.
			_dictionary.Add("LayerThumbnailBorder", new SchemeColourEntry(0xFF000000, 0xFFFFFFFF));
			_dictionary.Add("LayerThumbnailSelectedBorder", new SchemeColourEntry(0xFFFFFFFF, 0xFFFFFFFF));
			_dictionary.Add("LayerViewBorder", new SchemeColourEntry(0xFF333333, 0xFFFFFFFF));
			// This entry carries a System.Windows Thickness, not a colour; Thickness(0) sets all
			// four sides to zero. It is the only use of the System.Windows import.
			_dictionary.Add("LayerViewBorderThickness", new SchemeColourEntry(new Thickness(0)));

			// Begin Blend Value Linked Controls
			_dictionary.Add("LinkedBegin", new SchemeColourEntry(0x110066FF, 0xFFFFFFFF));
			// LinkedEnd and LinkedBegin share the lower bytes 0x0066FF; only the top byte differs,
			// 0x11 for Begin and 0xFF for End.
			_dictionary.Add("LinkedEnd", new SchemeColourEntry(0xFF0066FF, 0xFFFFFFFF));
			// End Blend Value Linked Controls

			_dictionary.Add("ListBackground", new SchemeColourEntry(0xFF3B3B3B, 0xFFFFFFFF));

			// Both slots are non-zero here, white first and 0xFFF0F0F0 second.
			_dictionary.Add("ListBoxForeground", new SchemeColourEntry(0xFFFFFFFF, 0xFFF0F0F0));
			_dictionary.Add("ListBoxBackground", new SchemeColourEntry(0xFF3B3B3B, 0xFFFFFFFF));
			_dictionary.Add("ListBoxBorder", new SchemeColourEntry(0xFF262626, 0xFFFFFFFF));
			// Despite its prefix, this key holds a lighter border (0x68) than ListBoxBorder
			// (0x26).
			_dictionary.Add("LightListBoxBorder", new SchemeColourEntry(0xFF686868, 0xFFFFFFFF));
			// ListBoxHighlight and ListBoxMouseOver both start from 0xFF7A00 in the lower bytes;
			// the mouse-over top byte is 0x55 rather than 0xFF.
			_dictionary.Add("ListBoxHighlight", new SystemAccentSchemeColourEntry(0xFFFF7A00, 0xFFFFFFFF));
			// The highlight border is a plain SchemeColourEntry, not a
			// SystemAccentSchemeColourEntry, even though it sits beside the accent entries.
			_dictionary.Add("ListBoxHighlightBorder", new SchemeColourEntry(0xFFD5A685, 0xFFFFFFFF));
			_dictionary.Add("ListBoxMouseOver", new SystemAccentSchemeColourEntry(0x55FF7A00, 0xFFFFFFFF));

			_dictionary.Add("ListItemForeground", new SchemeColourEntry(0xFFF0F0F0, 0xFFFFFFFF));
			// The second slot is 0xFF000000 here, while the ListItem entries around it pass
			// all-ones.
			_dictionary.Add("ListItemBackground", new SchemeColourEntry(0xFF4F4F4F, 0xFF000000));
			_dictionary.Add("ListItemDisabledForeground", new SchemeColourEntry(0xFF8C8C8C, 0xFFFFFFFF));
			// Mouse-over foreground, background and border all use 0xFF4A4A4A.
			_dictionary.Add("ListItemMouseOverForeground", new SchemeColourEntry(0xFF4A4A4A, 0xFFFFFFFF));
			_dictionary.Add("ListItemMouseOverBackground", new SchemeColourEntry(0xFF4A4A4A, 0xFFFFFFFF));
			_dictionary.Add("ListItemMouseOverBorder", new SchemeColourEntry(0xFF4A4A4A, 0xFFFFFFFF));
			// The selected and highlight entries below share 0xFFBDBDBD for background and border;
			// only the foregrounds differ, white for selected and 0x33 for highlight.
			_dictionary.Add("ListItemSelectedForeground", new SchemeColourEntry(0xFFFFFFFF, 0xFFFFFFFF));
			_dictionary.Add("ListItemSelectedBackground", new SchemeColourEntry(0xFFBDBDBD, 0xFFFFFFFF));
			_dictionary.Add("ListItemSelectedBorder", new SchemeColourEntry(0xFFBDBDBD, 0xFFFFFFFF));
			_dictionary.Add("ListItemHighlightForeground", new SchemeColourEntry(0xFF333333, 0xFFFFFFFF));
			_dictionary.Add("ListItemHighlightBackground", new SchemeColourEntry(0xFFBDBDBD, 0xFFFFFFFF));
			_dictionary.Add("ListItemHighlightBorder", new SchemeColourEntry(0xFFBDBDBD, 0xFFFFFFFF));
			// 0x3338C2 in the lower bytes appears only here.
			_dictionary.Add("ListItemModifiedBorder", new SchemeColourEntry(0xFF3338C2, 0xFFFFFFFF));
			// Rows alternate between 0x33 and 0x38, matching BaseBackground and
			// BaseBackgroundPlus2.
			_dictionary.Add("ListItemRowBackground", new SchemeColourEntry(0xFF333333, 0xFFFFFFFF));
			_dictionary.Add("ListItemRowAltBackground", new SchemeColourEntry(0xFF383838, 0xFFFFFFFF));
			_dictionary.Add("ListViewBorder", new SchemeColourEntry(0xFF262626, 0xFFFFFFFF));

			// At 0x2C per channel, the column header is darker than the 0x33 list rows.
			_dictionary.Add("ListViewColumnHeaderBackground", new SchemeColourEntry(0xFF2C2C2C, 0xFFFFFFFF));

			// Background around the Log Console rows
			_dictionary.Add("LogConsoleRowBackground", new SchemeColourEntry(0xFF262626, 0xFFFFFFFF));

			// Main App Title Bar
			_dictionary.Add("MainWindowActiveTitleBar", new SchemeColourEntry(0xFF282828, 0xFFFFFFFF));
			// The title bar border 0x22 is darker than the 0x28 active title bar above.
			_dictionary.Add("MainWindowActiveTitleBarBorder", new SchemeColourEntry(0xFF222222, 0xFFFFFFFF));

			// Background colour when there are no image layers
			_dictionary.Add("MainWindowBackground", new SchemeColourEntry(0xFF111111, 0xFFFFFFFF));

			// The lower bytes are not an even grey (0x1B, 0x1B, 0x1C).
			_dictionary.Add("MenuPopup", new SchemeColourEntry(0xFF1B1B1C, 0xFFFFFFFF));
			_dictionary.Add("MenuPopupBorder", new SchemeColourEntry(0xFF525252, 0xFFFFFFFF));
			_dictionary.Add("MenuSeparator", new SchemeColourEntry(0xFF333333, 0xFFFFFFFF));
			// Both slots are all-ones.
			_dictionary.Add("MouseOverHighlight", new SchemeColourEntry(0xFFFFFFFF, 0xFFFFFFFF));

			// The page background at 0x36 also serves TabItemSelectedTab and
			// RoundSliderBackgroundColour2.
			_dictionary.Add("PageBackground", new SchemeColourEntry(0xFF363636, 0xFFFFFFFF));
			_dictionary.Add("PageBorder", new SchemeColourEntry(0xFF171717, 0xFFFFFFFF));
			_dictionary.Add("Palette", new SchemeColourEntry(0xFF333333, 0xFFFFFFFF));
			// Pane at 0x66 is lighter than PaneHighlight at 0x33 on the next lines.
			_dictionary.Add("Pane", new SchemeColourEntry(0xFF666666, 0xFFFFFFFF));
			_dictionary.Add("PaneHighlight", new SchemeColourEntry(0xFF333333, 0xFFFFFFFF));

			// Colours of the Panel Header, Footer and Content Panels
			_dictionary.Add("PanelBackground", new SchemeColourEntry(0xFF383838, 0xFFFFFFFF));

			// Used around the "Bevel" in Asset Landing page
			_dictionary.Add("PanelHeaderBackground", new SchemeColourEntry(0xFF484848, 0xFFFFFFFF));
			// The footer matches the header above at 0x48, which is also BaseBackgroundPlus8.
			_dictionary.Add("PanelFooterBackground", new SchemeColourEntry(0xFF484848, 0xFFFFFFFF));

			// panel content used extensively in studio
			_dictionary.Add("PanelContentBackground", new SchemeColourEntry(0xFF3D3D3D, 0xFFFFFFFF));

			// Spacer between controls in Studio
			_dictionary.Add("PanelSeparator", new SchemeColourEntry(0xFF262626, 0xFFFFFFFF));

			// The background and foreground colours of the Photo Persona Toolbar when the checkbox next to the hamburger is checked or un-checked
			_dictionary.Add("PersonaBarActiveForeground", new SchemeColourEntry(0xFFFFFFFF, 0xFF000000));
			// The inactive entry keeps white first and moves the second slot from 0xFF000000
			// (active) to 0xFFCCCCCC.
			_dictionary.Add("PersonaBarInactiveForeground", new SchemeColourEntry(0xFFFFFFFF, 0xFFCCCCCC));


			// Point of View Colours
			_dictionary.Add("PointOfViewBorder", new SchemeColourEntry(0x1AFFFFFF, 0x00000000));
			// The four background colours run 0x38, 0x43, 0x40, 0x38, so index 0 and index 3 hold
			// the same grey.
			_dictionary.Add("PointOfViewBackgroundColour0", new SchemeColourEntry(0xFF383838, 0xFFFFFFFF));
			_dictionary.Add("PointOfViewBackgroundColour1", new SchemeColourEntry(0xFF434343, 0xFFFFFFFF));
			_dictionary.Add("PointOfViewBackgroundColour2", new SchemeColourEntry(0xFF404040, 0xFFFFFFFF));
			_dictionary.Add("PointOfViewBackgroundColour3", new SchemeColourEntry(0xFF383838, 0xFFFFFFFF));
			// The highlighted preferences background uses 0xFF222222, as BaseBackgroundMinus6
			// does.
			_dictionary.Add("Preferences_HilightedBackground", new SchemeColourEntry(0xFF222222, 0xFFFFFFFF));
			// The preview background is opaque black, like HistogramBackground.
			_dictionary.Add("PreviewBackground", new SchemeColourEntry(0xFF000000, 0xFFFFFFFF));
			// A plain accent entry with no third argument, unlike the -0.75 entries.
			_dictionary.Add("ProgressBarHighlight", new SystemAccentSchemeColourEntry(0xFFFF7A00, 0xFFFFFFFF));

			// Range Slider colours (Blur)
			_dictionary.Add("RangeSliderBackground", new SchemeColourEntry(0xFF1F1F1F, 0x00000000));
			// Zero first, with 0xFFA57D59 in the second slot.
			_dictionary.Add("RangeSliderForeground", new SchemeColourEntry(0x00000000, 0xFFA57D59));
			_dictionary.Add("RangeSliderHighlight", new SystemAccentSchemeColourEntry(0xFFFF7A00, 0xFFFFFFFF));

			// 0xFF424242, shared with DisabledBackground and InputDisabledBackground.
			_dictionary.Add("Recessed", new SchemeColourEntry(0xFF424242, 0xFFFFFFFF));


			// Registration page
			_dictionary.Add("RegistrationPrimaryButtonColour", new SchemeColourEntry(0x00000000, 0xFF5FA824));
			// Every Registration button-colour and text entry passes zero first and puts its value
			// second.
			_dictionary.Add("RegistrationPrimaryButtonHighlightTextColour", new SchemeColourEntry(0x00000000, 0xFF000000));
			// The three HighlightTextColour entries all use 0xFF000000 in the second slot.
			_dictionary.Add("RegistrationSecondaryButtonColour", new SchemeColourEntry(0x00000000, 0xFFF19A0E));
			_dictionary.Add("RegistrationSecondaryButtonHighlightTextColour", new SchemeColourEntry(0x00000000, 0xFF000000));
			_dictionary.Add("RegistrationTertiaryButtonColour", new SchemeColourEntry(0x00000000, 0xFF96928D));
			_dictionary.Add("RegistrationTertiaryButtonHighlightTextColour", new SchemeColourEntry(0x00000000, 0xFF000000));
			// The disabled button colour and disabled button text on the next line share
			// 0xFF8C8C8C, so the text matches its button.
			_dictionary.Add("RegistrationDisabledButtonColour", new SchemeColourEntry(0x00000000, 0xFF8C8C8C));
			_dictionary.Add("RegistrationDisabledButtonTextColour", new SchemeColourEntry(0x00000000, 0xFF8C8C8C));
			// The background entries from here on swap the layout, with the value first and
			// all-ones second.
			_dictionary.Add("RegistrationPrimaryBackground", new SchemeColourEntry(0xFF2B2B2B, 0xFFFFFFFF));
			_dictionary.Add("RegistrationSecondaryBackground", new SchemeColourEntry(0xFF404040, 0xFFFFFFFF));
			_dictionary.Add("RegistrationInnerBorder", new SchemeColourEntry(0xFF1C1C1C, 0xFFFFFFFF));
			_dictionary.Add("RegistrationInnerBackground", new SchemeColourEntry(0xFF333333, 0xFFFFFFFF));
			_dictionary.Add("RegistrationLogoBackground", new SchemeColourEntry(0xFF222222, 0xFFFFFFFF));
			// The text greys go 0xDA/0xD8/0xD7 for primary, 0x9C for secondary and 0x5F for
			// tertiary.
			_dictionary.Add("RegistrationPrimaryText", new SchemeColourEntry(0x00000000, 0xFFDAD8D7));
			_dictionary.Add("RegistrationSecondaryText", new SchemeColourEntry(0x00000000, 0xFF9C9C9C));
			_dictionary.Add("RegistrationTertiaryText", new SchemeColourEntry(0x00000000, 0xFF5F5F5F));
			// The lower bytes 0xD18533 appear only on this key.
			_dictionary.Add("RegistrationLinkText", new SchemeColourEntry(0x00000000, 0xFFD18533));
			// The divider has its value first and zero second.
			_dictionary.Add("RegistrationDivider", new SchemeColourEntry(0xFF636363, 0x00000000));


			// Used for Spinner Slider colours in the Context Bar
			_dictionary.Add("RoundSliderBackground", new SchemeColourEntry(0xFF555555, 0x00000000));
			// The border equals the background above (0xFF555555), with zero in both second slots.
			_dictionary.Add("RoundSliderBorder", new SchemeColourEntry(0xFF555555, 0x00000000));

			// Three background colours step darker: 0x3D, 0x36, 0x2B.
			_dictionary.Add("RoundSliderBackgroundColour1", new SchemeColourEntry(0xFF3D3D3D, 0xFFFFFFFF));
			_dictionary.Add("RoundSliderBackgroundColour2", new SchemeColourEntry(0xFF363636, 0xFFFFFFFF));
			_dictionary.Add("RoundSliderBackgroundColour3", new SchemeColourEntry(0xFF2B2B2B, 0xFFFFFFFF));

			// The top byte is 0xCC over 0x454545.
			_dictionary.Add("RulerBackgroundColour", new SchemeColourEntry(0xCC454545, 0xFFFFFFFF));
			_dictionary.Add("RulerTextColour", new SchemeColourEntry(0xFFFFFFFF, 0xFFBFBFBF));
			// The second value, 0xCCCCCCCC, carries 0xCC in every byte.
			_dictionary.Add("RulerTickColour", new SchemeColourEntry(0xFFFFFFFF, 0xCCCCCCCC));

			// Each TableHeader entry except the selected one repeats a Ruler entry exactly:
			// background, text, and tick as line.
			_dictionary.Add("TableHeaderBackgroundColour", new SchemeColourEntry(0xCC454545, 0xFFFFFFFF));
			// The selected header keeps the 0xCC top byte but darkens the lower bytes to 0x1E.
			_dictionary.Add("TableHeaderBackgroundSelectedColour", new SchemeColourEntry(0xCC1E1E1E, 0xFFFFFFFF));
			_dictionary.Add("TableHeaderTextColour", new SchemeColourEntry(0xFFFFFFFF, 0xFFBFBFBF));
			_dictionary.Add("TableHeaderLineColour", new SchemeColourEntry(0xFFFFFFFF, 0xCCCCCCCC));

			// The second value holds 0x3C64EA in the lower bytes.
			_dictionary.Add("RulerDragIndicator", new SchemeColourEntry(0xFFFFFFFF, 0xFF3C64EA));
			_dictionary.Add("ScrollbarBackground", new SchemeColourEntry(0xFF3D3D3D, 0xFFFFFFFF));
			// Scrollbar states lighten in turn: 0x80 normal, 0xCC mouse-over, 0xE5 pressed.
			_dictionary.Add("ScrollbarForeground", new SchemeColourEntry(0xFF808080, 0xFFFFFFFF));
			_dictionary.Add("ScrollbarMouseOver", new SchemeColourEntry(0xFFCCCCCC, 0xFFFFFFFF));
			_dictionary.Add("ScrollbarPressed", new SchemeColourEntry(0xFFE5E5E5, 0xFFFFFFFF));
			_dictionary.Add("ScrollBarComboBoxBorder", new SchemeColourEntry(0xFF333333, 0xFFFFFFFF));
			// The two separator lines are 0x26 and 0x22, one slightly darker than the other.
			_dictionary.Add("SeparatorFirstLine", new SchemeColourEntry(0xFF262626, 0xFFFFFFFF));
			_dictionary.Add("SeparatorSecondLine", new SchemeColourEntry(0xFF222222, 0xFFFFFFFF));
			// Tick marks use 0xB2, which is also used by ToolBarButton_PressedBorder.
			_dictionary.Add("SliderTickMarks", new SchemeColourEntry(0xFFB2B2B2, 0xFFFFFFFF));

			// Spline Editor
			_dictionary.Add("SplineEditorBorder", new SchemeColourEntry(0xFF808080, 0xFFFFFFFF));
			// SplineEditorBackground1 and SplineEditorBackground2 are both 0xFF191919.
			_dictionary.Add("SplineEditorBackground1", new SchemeColourEntry(0xFF191919, 0xFFFFFFFF));
			_dictionary.Add("SplineEditorBackground2", new SchemeColourEntry(0xFF191919, 0xFFFFFFFF));
			// The main grid at 0x80 is brighter than the sub-grid at 0x40.
			_dictionary.Add("SplineEditorGridBrush", new SchemeColourEntry(0xFF808080, 0xFFFFFFFF));
			_dictionary.Add("SplineEditorSubGridBrush", new SchemeColourEntry(0xFF404040, 0xFFFFFFFF));
			_dictionary.Add("SplineEditorStroke", new SchemeColourEntry(0xFFFFFFFF, 0xFFFFFFFF));
			// The selected node is opaque black, while the stroke above is all-ones.
			_dictionary.Add("SplineEditorSelectedNode", new SchemeColourEntry(0xFF000000, 0xFFFFFFFF));

			_dictionary.Add("StepperControlBorder", new SchemeColourEntry(0xFF262626, 0xFFFFFFFF));

			_dictionary.Add("StatusBarForeground", new SchemeColourEntry(0xFFFFFFFF, 0xFFB2B2B2));
			// This differs from StatusBarForeground only in its second value, 0xF0 versus 0xB2.
			_dictionary.Add("StatusBarFormattedForeground", new SchemeColourEntry(0xFFFFFFFF, 0xFFF0F0F0));
			// At 0x0D per channel, this is darker than MainWindowBackground and WindowBorder
			// (0x11).
			_dictionary.Add("StudioBackground", new SchemeColourEntry(0xFF0D0D0D, 0xFFFFFFFF));

			// Colours of cells in the swatches panel
			_dictionary.Add("SwatchCellBorder", new SchemeColourEntry(0xFF000000, 0x00000000));

			// Both swatch borders pass zero as the second value.
			_dictionary.Add("SwatchCellSelectionBorder", new SchemeColourEntry(0xFFFFEADC, 0x00000000));

			// The mouse-over gradient and mouse-over border share 0xFF3D3D3D.
			_dictionary.Add("TabItemMouseOverBackgroundGradient", new SchemeColourEntry(0xFF3D3D3D, 0xFFFFFFFF));
			_dictionary.Add("TabItemMouseOverBorder", new SchemeColourEntry(0xFF3D3D3D, 0xFFFFFFFF));

			// The Document tab entries below repeat these two tab values (0x36 selected, 0x1F
			// normal).
			_dictionary.Add("TabItemSelectedTab", new SchemeColourEntry(0xFF363636, 0xFFFFFFFF));
			_dictionary.Add("TabNormal", new SchemeColourEntry(0xFF1F1F1F, 0xFFFFFFFF));
			_dictionary.Add("DocumentTabItemSelectedTab", new SchemeColourEntry(0xFF363636, 0xFFFFFFFF));
			_dictionary.Add("DocumentTabNormal", new SchemeColourEntry(0xFF1F1F1F, 0xFFFFFFFF));

			// Used for tabs in asset landing page
			_dictionary.Add("TabSelection", new SchemeColourEntry(0xFF383838, 0xFFFFFFFF));

			// Same as GammaLevel apart from the third number, 2.6 instead of 1.4.
			_dictionary.Add("TextGammaLevel", new SchemeColourEntry(1.0, 0.6, 2.6, 1.0));

			// Used for highlighting on dark controls
			_dictionary.Add("ThemeHighlight", new SystemAccentSchemeColourEntry(0xFFFF7A00, 0xFFFFFFFF));

			// 0xFF282828, the same as ExpanderHeaderBackground.
			_dictionary.Add("ThemeBackground", new SchemeColourEntry(0xFF282828, 0xFFFFFFFF));

			// Used for the border thumb around the Layer Overlay 
			_dictionary.Add("ThumbBegin", new SchemeColourEntry(0xFFD9D9D9, 0xFFFFFFFF));
			// ThumbEnd equals ThumbBegin, so the two ends are the same 0xD9 grey.
			_dictionary.Add("ThumbEnd", new SchemeColourEntry(0xFFD9D9D9, 0xFFFFFFFF));
			// The thumb stroke 0x1F is far darker than the 0xD9 thumb body.
			_dictionary.Add("ThumbStroke", new SchemeColourEntry(0xFF1F1F1F, 0xFFFFFFFF));

			// New toggle list box
			_dictionary.Add("ToggleListBox_Border", new SchemeColourEntry(0xFF222222, 0xFFFFFFFF));
			// Each ToggleListBoxItem hover, pressed and selected value repeats the matching
			// ToolBarButton_ entry below.
			_dictionary.Add("ToggleListBoxItem_Background", new SchemeColourEntry(0xFF2E2E2E, 0xFFFFFFFF));
			_dictionary.Add("ToggleListBoxItem_Border", new SchemeColourEntry(0xFF666666, 0xFFFFFFFF));
			_dictionary.Add("ToggleListBoxItem_PressedBorder", new SchemeColourEntry(0xFFB2B2B2, 0xFFFFFFFF));
			_dictionary.Add("ToggleListBoxItem_SelectedBorder", new SchemeColourEntry(0xFF666666, 0xFFFFFFFF));
			_dictionary.Add("ToggleListBoxItem_HoverBackground", new SchemeColourEntry(0xFF2E2E2E, 0xFFFFFFFF));
			// Pressed and selected backgrounds share 0xFF1E1E1E.
			_dictionary.Add("ToggleListBoxItem_PressedBackground", new SchemeColourEntry(0xFF1E1E1E, 0xFFFFFFFF));
			_dictionary.Add("ToggleListBoxItem_SelectedBackground", new SchemeColourEntry(0xFF1E1E1E, 0xFFFFFFFF));
			// Selected text has white first and 0xFFF0F0F0 second.
			_dictionary.Add("ToggleListBoxItem_SelectedForeground", new SchemeColourEntry(0xFFFFFFFF, 0xFFF0F0F0));

			// Token Item colour is the colour of the suggested items when hovered over in the token area
			_dictionary.Add("TokenItemBackground", new SystemAccentSchemeColourEntry(0xFFFF7A00, 0xFFFFFFFF, -0.75));
			// TokenItemForeground and TokenEditorForeground use the same pair.
			_dictionary.Add("TokenItemForeground", new SchemeColourEntry(0xFFFFFFFF, 0xFFF0F0F0));

			// Token Area is the main token editor area (not the ellipsis/assets panel)
			_dictionary.Add("TokenEditorBackground", new SchemeColourEntry(0xFF282828, 0xFFFFFFFF));
			_dictionary.Add("TokenEditorForeground", new SchemeColourEntry(0xFFFFFFFF, 0xFFF0F0F0));

			// This key is spelled "Toolbar", unlike the "ToolBar" keys below; a lookup must use
			// the key exactly as written here unless the dictionary's comparer ignores case.
			_dictionary.Add("ToolbarRecessed", new SchemeColourEntry(0xFF666666, 0xFFFFFFFF));

			// Job page tool bar gradient
			_dictionary.Add("ToolBarTop", new SchemeColourEntry(0xFF3B3B3B, 0xFFFFFFFF));
			// The toolbar gradient runs from 0x3B at the top to 0x33 at the bottom.
			_dictionary.Add("ToolBarBottom", new SchemeColourEntry(0xFF333333, 0xFFFFFFFF));

			// Used as a background to the menu item area and Navigation Table Layers Header
			_dictionary.Add("ToolBarBackground", new SchemeColourEntry(0xFF4F4F4F, 0xFFFFFFFF));

			// Colour of the background to radio buttons e.g Zoom, Debug, Hints in bottom toolbar
			_dictionary.Add("ToolBarRadioBackground", new SchemeColourEntry(0xFF2E2E2E, 0xFFFFFFFF));

			// ToolBarBorder and ToolBarBottomBorder share 0x33, while ToolBarTopBorder is 0x22.
			_dictionary.Add("ToolBarBorder", new SchemeColourEntry(0xFF333333, 0xFFFFFFFF));
			_dictionary.Add("ToolBarBottomBorder", new SchemeColourEntry(0xFF333333, 0xFFFFFFFF));

			// Hover 0x2E, then pressed and selected 0x1E; the pressed border (0xB2) is lighter
			// than the selected border (0x66).
			_dictionary.Add("ToolBarButton_HoverBackground", new SchemeColourEntry(0xFF2E2E2E, 0xFFFFFFFF));
			_dictionary.Add("ToolBarButton_PressedBackground", new SchemeColourEntry(0xFF1E1E1E, 0xFFFFFFFF));
			_dictionary.Add("ToolBarButton_SelectedBackground", new SchemeColourEntry(0xFF1E1E1E, 0xFFFFFFFF));
			_dictionary.Add("ToolBarButton_PressedBorder", new SchemeColourEntry(0xFFB2B2B2, 0xFFFFFFFF));
			_dictionary.Add("ToolBarButton_SelectedBorder", new SchemeColourEntry(0xFF666666, 0xFFFFFFFF));

			_dictionary.Add("ToolBarTopBorder", new SchemeColourEntry(0xFF222222, 0xFFFFFFFF));

			// Persona tray button colours
			_dictionary.Add("ToolTrayButtonPressedBorder", new SchemeColourEntry(0xFF191919, 0xFFFFFFFF));
			// The pressed tray background runs 0x22 to 0x2E, and the checked one below runs 0x19
			// to 0x28.
			_dictionary.Add("ToolTrayButtonPressedBackgroundColour1", new SchemeColourEntry(0xFF222222, 0xFFFFFFFF));
			_dictionary.Add("ToolTrayButtonPressedBackgroundColour2", new SchemeColourEntry(0xFF2E2E2E, 0xFFFFFFFF));
			// Both tray borders are 0x19, matching the two ToolBarPersonaButton borders.
			_dictionary.Add("ToolTrayButtonCheckedBorder", new SchemeColourEntry(0xFF191919, 0xFFFFFFFF));
			_dictionary.Add("ToolTrayButtonCheckedBackgroundColour1", new SchemeColourEntry(0xFF191919, 0xFFFFFFFF));
			_dictionary.Add("ToolTrayButtonCheckedBackgroundColour2", new SchemeColourEntry(0xFF282828, 0xFFFFFFFF));

			// Persona bottom toolbar button colours
			_dictionary.Add("ToolBarPersonaButton_CheckedBorder", new SchemeColourEntry(0xFF191919, 0xFFFFFFFF));
			_dictionary.Add("ToolBarPersonaButton_PressedBorder", new SchemeColourEntry(0xFF191919, 0xFFFFFFFF));

			// Tool states step down: 0xAA selected, 0x70 hover, 0x44 asset.
			_dictionary.Add("ToolSelected", new SchemeColourEntry(0xFFAAAAAA, 0xFFFFFFFF));
			_dictionary.Add("ToolHover", new SchemeColourEntry(0xFF707070, 0xFFFFFFFF));
			_dictionary.Add("ToolAsset", new SchemeColourEntry(0xFF444444, 0xFFFFFFFF));

			// A four-double entry with 0.2 at both ends and 0.0 and 1.0 between.
			_dictionary.Add("WheelGreyLevel", new SchemeColourEntry(0.2, 0.0, 1.0, 0.2));
			// Both slots are all-ones.
			_dictionary.Add("White", new SchemeColourEntry(0xFFFFFFFF, 0xFFFFFFFF));

			// Welcome Persona Colours
			_dictionary.Add("WelcomeBodyBackground", new SchemeColourEntry(0xFF1B1A17, 0xFFFFFFFF));
			// The Welcome header and footer share 0xFF262422, lighter than the 0x1B1A17 body.
			_dictionary.Add("WelcomeHeaderBackground", new SchemeColourEntry(0xFF262422, 0xFFFFFFFF));
			_dictionary.Add("WelcomeFooterBackground", new SchemeColourEntry(0xFF262422, 0xFFFFFFFF));
			_dictionary.Add("WelcomeNavbarBackground", new SchemeColourEntry(0xFF303030, 0xFFFFFFFF));
			// The close and new buttons use non-neutral lower bytes, 0x3A3837 and 0x46453F.
			_dictionary.Add("WelcomeCloseButtonBackground", new SchemeColourEntry(0xFF3A3837, 0xFFFFFFFF));
			_dictionary.Add("WelcomeNewButtonBackground", new SchemeColourEntry(0xFF46453F, 0xFFFFFFFF));

			// Work space area colour

			_dictionary.Add("WorkspaceBackground", new SchemeColourEntry(0xFF262626, 0xFFFFFFFF));

			// Quick Export Location, Size & Format
			_dictionary.Add("MarqueeBackground", new SystemAccentSchemeColourEntry(0xFFFF7A00, 0xFFFFFFFF));
			// MarqueeBorder passes the same arguments as MarqueeBackground, so the two stay
			// identical unless one is edited.
			_dictionary.Add("MarqueeBorder", new SystemAccentSchemeColourEntry(0xFFFF7A00, 0xFFFFFFFF));

			// Zero first, with 0xFFC0C0C0 in the second slot.
			_dictionary.Add("IndexEntryContext", new SchemeColourEntry(0x00000000, 0xFFC0C0C0));

			// The top byte is 0x99 over the 0xA57D59 also used by CurveCellNodeBrush.
			_dictionary.Add("IndexPreviewDropHighlight", new SchemeColourEntry(0x99A57D59, 0xFFFFFFFF));
			// At 0x88 per channel, this spread highlight is lighter than HighlightBackground's
			// 0x66.
			_dictionary.Add("CurrentViewSpreadHighlight", new SchemeColourEntry(0xFF888888, 0xFFFFFFFF));

			// Used for background or modal windows
			_dictionary.Add("WindowBorder", new SchemeColourEntry(0xFF111111, 0xFFFFFFFF));
		}
	}
}
