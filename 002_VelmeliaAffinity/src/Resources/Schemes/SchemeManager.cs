/*
 * Declares the private static SchemeResourceKey fields of the static partial class SchemeManager,
 * one field per named scheme resource. Their name prefixes _Scalar_, _Color_, _Brush_ and
 * _Thickness_ sort them into groups. No field is initialised where it is declared, so each holds
 * its type's default value until code in SchemeManager assigns it. Being private, the fields are
 * out of reach of code outside the class. Being static in a static class, each exists once and is
 * shared by every caller, with no instance to hold a separate copy.
 */
using System.Windows;
using Velmelia.Interop.Persona.Resources.Schemes;

namespace Velmelia.Affinity.Resources.Schemes
{
	/// <summary>
	/// Static class implementing various scheme management functions for the Affinity theme.
	/// </summary>
	public static partial class SchemeManager
	{
		/// <summary>
		/// Correct gamma level for drawing places that can't be, for some reason or other,
		/// colour managed so need to be set to an appropriate gamma level
		/// </summary>
		private static SchemeResourceKey _Scalar_GammaLevel;

		/// <summary>
		/// Brighter gamma level for drawing places that can't be, for some reason or other,
		/// colour managed so need to be set to an appropriate gamma level
		/// </summary>
		private static SchemeResourceKey _Scalar_TextGammaLevel;

		/// <summary>
		/// For the artboard color
		/// </summary>
		private static SchemeResourceKey _Scalar_ArtboardGreyLevel;

		/// <summary>
		/// Grey level used in document backdrop for iron wheel
		/// </summary>
		private static SchemeResourceKey _Scalar_WheelGreyLevel;

		/// <summary>
		/// Grey level used in document backdrop for non iron wheel
		/// </summary>
		private static SchemeResourceKey _Scalar_BackgroundGreyLevel;

		/// <summary>
		/// Colour used to paint the majority of the UI ( e.g. toolbars, toolspace adjust etc)
		/// </summary>
		private static SchemeResourceKey _Color_BaseBackground;
		/// <summary>
		/// An XML summary attaches only to the single declaration after it. So the summary above
		/// documents _Color_BaseBackground alone, and this brush key has no summary of its own. The
		/// same holds for each _Brush_ key below that follows a documented _Color_ key with the
		/// same suffix.
		/// </summary>
		private static SchemeResourceKey _Brush_BaseBackground;

		/// <summary>
		/// Colour used to paint the majority of the UI + 2 (ish)
		/// </summary>
		private static SchemeResourceKey _Color_BaseBackgroundPlus2;
		private static SchemeResourceKey _Brush_BaseBackgroundPlus2;

		/// <summary>
		/// Colour used to paint the majority of the UI + 4 (ish)
		/// </summary>
		private static SchemeResourceKey _Color_BaseBackgroundPlus4;
		private static SchemeResourceKey _Brush_BaseBackgroundPlus4;

		/// <summary>
		/// Colour used to paint the majority of the UI + 6 (ish)
		/// </summary>
		private static SchemeResourceKey _Color_BaseBackgroundPlus6;
		private static SchemeResourceKey _Brush_BaseBackgroundPlus6;

		/// <summary>
		/// Colour used to paint the majority of the UI + 8 (ish)
		/// </summary>
		private static SchemeResourceKey _Color_BaseBackgroundPlus8;
		private static SchemeResourceKey _Brush_BaseBackgroundPlus8;

		/// <summary>
		/// Colour used to paint the majority of the UI -2 (ish)
		/// </summary>
		private static SchemeResourceKey _Color_BaseBackgroundMinus2;
		private static SchemeResourceKey _Brush_BaseBackgroundMinus2;

		/// <summary>
		/// Colour used to paint the majority of the UI -4 (ish)
		/// </summary>
		private static SchemeResourceKey _Color_BaseBackgroundMinus4;
		private static SchemeResourceKey _Brush_BaseBackgroundMinus4;

		/// <summary>
		/// Colour used to paint the majority of the UI -6 (ish)
		/// </summary>
		private static SchemeResourceKey _Color_BaseBackgroundMinus6;
		private static SchemeResourceKey _Brush_BaseBackgroundMinus6;

		/// <summary>
		/// Colour used to paint the majority of the UI -8 (ish)
		/// </summary>
		private static SchemeResourceKey _Color_BaseBackgroundMinus8;
		private static SchemeResourceKey _Brush_BaseBackgroundMinus8;

		/// <summary>
		/// Colour used to paint the majority of the UI text
		/// </summary>
		private static SchemeResourceKey _Color_BaseForeground;
		private static SchemeResourceKey _Brush_BaseForeground;

		/// <summary>
		/// Colour used for Curve Cell background - odd
		/// </summary>
		private static SchemeResourceKey _Color_CurveCellBackground1;

		/// <summary>
		/// Colour used for Curve Cell background - even
		/// </summary>
		private static SchemeResourceKey _Color_CurveCellBackground2;

		/// <summary>
		/// _Brush_BaseBorder starts a short run of keys without summaries. Unlike the Base
		/// background keys above, it has no _Color_ key with the same suffix anywhere in this
		/// class.
		/// </summary>
		private static SchemeResourceKey _Brush_BaseBorder;

		/// <summary>
		/// Both BrushStrokeOffsetCell keys here are brush keys only. The scalar key with the same
		/// stem, _Scalar_BrushStrokeOffsetCellMask, is declared much further down, so keys sharing
		/// a stem are not always kept together.
		/// </summary>
		private static SchemeResourceKey _Brush_BrushStrokeOffsetCellBackground;
		private static SchemeResourceKey _Brush_BrushStrokeOffsetCellHandle;

		/// <summary>
		/// Colour used for control background, mainly buttons
		/// </summary>
		private static SchemeResourceKey _Color_ControlBackground;
		private static SchemeResourceKey _Brush_ControlBackground;

		/// <summary>
		/// Colour used for control border, mainly buttons
		/// </summary>
		private static SchemeResourceKey _Color_ControlBorder;
		private static SchemeResourceKey _Brush_ControlBorder;

		/// <summary>
		/// Colour used for disabled control, mainly buttons
		/// </summary>
		private static SchemeResourceKey _Color_DisabledBackground;

		/// <summary>
		/// Colour used to paint the text on the histogram
		/// </summary>
		private static SchemeResourceKey _Color_HistogramForeground;
		/// <summary>
		/// Here the colour key ends in Foreground and the brush key in Background. Unlike the Base
		/// keys, they do not form a pair with a matching suffix.
		/// </summary>
		private static SchemeResourceKey _Brush_HistogramBackground;

		/// <summary>
		/// Colour used in the fonts panel to denote a font will be automatically downloaded
		/// </summary>
		private static SchemeResourceKey _Color_FontCacheForeground;
		private static SchemeResourceKey _Brush_FontCacheForeground;

		/// <summary>
		/// Colour used for the start gradient of the branding - also used for toolbar drag under linux / Steam
		/// </summary>
		private static SchemeResourceKey _Color_LinkedBegin;

		/// <summary>
		/// Colour used for the end of branding gradient - also used for toolbar drag under linux / Steam
		/// </summary>
		private static SchemeResourceKey _Color_LinkedEnd;

		/// <summary>
		/// Colour used for page background - not really the document backdrop
		/// </summary>
		private static SchemeResourceKey _Color_PageBackground;
		private static SchemeResourceKey _Brush_PageBackground;

		/// <summary>
		/// Colour used for page border - not document backdrop
		/// </summary>
		private static SchemeResourceKey _Color_PageBorder;
		private static SchemeResourceKey _Brush_PageBorder;

		/// <summary>
		/// Colour used for brush preview on tool cursors
		/// </summary>
		private static SchemeResourceKey _Color_BrushPreview;

		/// <summary>
		/// Background colour for round slider control
		/// </summary>
		private static SchemeResourceKey _Color_RoundSliderBackgroundColour1;
		/// <summary>
		/// This key and the next share the RoundSliderBackgroundColour stem with the documented
		/// Colour1 key. That gives three numbered colour keys and one unnumbered brush key for the
		/// round slider.
		/// </summary>
		private static SchemeResourceKey _Color_RoundSliderBackgroundColour2;
		private static SchemeResourceKey _Color_RoundSliderBackgroundColour3;
		private static SchemeResourceKey _Brush_RoundSliderBackground;

		/// <summary>
		/// Background colour for POV control
		/// </summary>
		private static SchemeResourceKey _Color_PointOfViewBackgroundColour1;
		private static SchemeResourceKey _Color_PointOfViewBackgroundColour2;
		private static SchemeResourceKey _Color_PointOfViewBackgroundColour3;
		/// <summary>
		/// The brush key in this group is numbered 0, while its colour keys run from 1 to 3. A
		/// number on a brush key therefore does not pick out a colour key with the same number.
		/// </summary>
		private static SchemeResourceKey _Brush_PointOfViewBackgroundColour0;

		/// <summary>
		/// Border colour for round slider control
		/// </summary>
		private static SchemeResourceKey _Color_RoundSliderBorder;

		/// <summary>
		/// Border colour for POV slider control
		/// </summary>
		private static SchemeResourceKey _Color_PointOfViewBorder;

		/// <summary>
		/// Border colour for spline editor
		/// </summary>
		private static SchemeResourceKey _Color_SplineEditorBackground1;
		/// <summary>
		/// The SplineEditor group mixes two numbered colour keys with five brush keys. None of
		/// those brush keys shares a suffix with a colour key, so no key in the group pairs one to
		/// one.
		/// </summary>
		private static SchemeResourceKey _Color_SplineEditorBackground2;
		private static SchemeResourceKey _Brush_SplineEditorBorder;
		private static SchemeResourceKey _Brush_SplineEditorGridBrush;
		private static SchemeResourceKey _Brush_SplineEditorSubGridBrush;
		private static SchemeResourceKey _Brush_SplineEditorStroke;
		private static SchemeResourceKey _Brush_SplineEditorSelectedNode;

		/// <summary>
		/// ToolBarTop and ToolBarBottom each come as a colour key and a brush key with the same
		/// suffix, declared side by side like the Base background pairs.
		/// </summary>
		private static SchemeResourceKey _Color_ToolBarTop;
		private static SchemeResourceKey _Brush_ToolBarTop;
		private static SchemeResourceKey _Color_ToolBarBottom;
		private static SchemeResourceKey _Brush_ToolBarBottom;

		/// <summary>
		/// The checked and pressed tool tray states each have two numbered colour keys. Their
		/// border keys are brush keys declared later, as _Brush_ToolTrayButtonPressedBorder and
		/// _Brush_ToolTrayButtonCheckedBorder.
		/// </summary>
		private static SchemeResourceKey _Color_ToolTrayButtonCheckedBackgroundColour1;
		private static SchemeResourceKey _Color_ToolTrayButtonCheckedBackgroundColour2;
		private static SchemeResourceKey _Color_ToolTrayButtonPressedBackgroundColour1;
		private static SchemeResourceKey _Color_ToolTrayButtonPressedBackgroundColour2;

		/// <summary>
		/// Thumb begin and end are colour keys only. The brush key _Brush_ThumbStroke, further
		/// down, also uses the Thumb stem.
		/// </summary>
		private static SchemeResourceKey _Color_ThumbBegin;
		private static SchemeResourceKey _Color_ThumbEnd;

		/// <summary>
		/// _Color_WindowBorder shares its suffix with _Brush_WindowBorder, which is declared far
		/// below rather than next to it.
		/// </summary>
		private static SchemeResourceKey _Color_WindowBorder;

		/// <summary>
		/// From here to the end of the class, every key uses the _Brush_ prefix except three
		/// _Scalar_ keys and one _Thickness_ key. No further _Color_ key is declared.
		/// </summary>
		private static SchemeResourceKey _Brush_ToolBarBackground;
		private static SchemeResourceKey _Brush_ToolBarRadioBackground;

		private static SchemeResourceKey _Brush_ToolBarTopBorder;
		private static SchemeResourceKey _Brush_ToolBarBorder;
		private static SchemeResourceKey _Brush_ToolBarBottomBorder;

		/// <summary>
		/// Hover, pressed and selected each get a background key. Only pressed and selected also
		/// get a border key, so there is no hover border key in this group.
		/// </summary>
		private static SchemeResourceKey _Brush_ToolBarButton_HoverBackground;
		private static SchemeResourceKey _Brush_ToolBarButton_PressedBackground;
		private static SchemeResourceKey _Brush_ToolBarButton_SelectedBackground;

		private static SchemeResourceKey _Brush_ToolBarButton_PressedBorder;
		private static SchemeResourceKey _Brush_ToolBarButton_SelectedBorder;

		private static SchemeResourceKey _Brush_ButtonDefault;

		private static SchemeResourceKey _Brush_ButtonForeground;
		private static SchemeResourceKey _Brush_ButtonMouseOver;
		private static SchemeResourceKey _Brush_ButtonPressedForeground;

		private static SchemeResourceKey _Brush_ButtonTopHighlight;
		private static SchemeResourceKey _Brush_ButtonDefaultText;

		private static SchemeResourceKey _Brush_ButtonBackground;
		private static SchemeResourceKey _Brush_ButtonBorder;
		private static SchemeResourceKey _Brush_ButtonPressedBackground;
		private static SchemeResourceKey _Brush_ButtonPressedBorder;

		private static SchemeResourceKey _Brush_CheckMarkBackground;

		/// <summary>
		/// These nine keys belong to check mark toggle buttons. Eight use the CheckMarkToggleButton
		/// stem and the first uses CheckMarkLayerToggleButton. They cover default, checked,
		/// mouse-over and disabled looks.
		/// </summary>
		private static SchemeResourceKey _Brush_CheckMarkLayerToggleButtonForeground;
		private static SchemeResourceKey _Brush_CheckMarkToggleButtonForeground;
		private static SchemeResourceKey _Brush_CheckMarkToggleButtonBackground;
		private static SchemeResourceKey _Brush_CheckMarkToggleButtonBackgroundChecked;
		private static SchemeResourceKey _Brush_CheckMarkToggleButtonDefaultBorder;
		private static SchemeResourceKey _Brush_CheckMarkToggleButtonDefaultBorderChecked;
		private static SchemeResourceKey _Brush_CheckMarkToggleButtonMouseOverBorder;
		private static SchemeResourceKey _Brush_CheckMarkToggleButtonMouseOverForeground;
		private static SchemeResourceKey _Brush_CheckMarkToggleButtonDisabledBorder;

		private static SchemeResourceKey _Brush_ColourSliderInnerBorder;
		private static SchemeResourceKey _Brush_ColourSliderDropShadow;

		/// <summary>
		/// Fifteen keys starting with _Brush_ComboBox follow, split into plain, disabled, button
		/// and popup groups. _Brush_ScrollBarComboBoxBorder, further down, is not counted among
		/// them because its name starts with ScrollBar.
		/// </summary>
		private static SchemeResourceKey _Brush_ComboBoxForeground;
		private static SchemeResourceKey _Brush_ComboBoxBackground;
		private static SchemeResourceKey _Brush_ComboBoxEditableBackground;
		private static SchemeResourceKey _Brush_ComboBoxBorder;
		private static SchemeResourceKey _Brush_ComboBoxBorderInnerShadow;
		private static SchemeResourceKey _Brush_ComboBoxMouseOverBorder;

		private static SchemeResourceKey _Brush_ComboBoxDisabledForeground;
		private static SchemeResourceKey _Brush_ComboBoxDisabledBackground;
		private static SchemeResourceKey _Brush_ComboBoxDisabledBorder;

		private static SchemeResourceKey _Brush_ComboBoxButtonBackground;
		private static SchemeResourceKey _Brush_ComboBoxButtonBorder;
		private static SchemeResourceKey _Brush_ComboBoxButtonMouseDownBorder;
		private static SchemeResourceKey _Brush_ComboBoxButtonMouseDownBackground;

		private static SchemeResourceKey _Brush_ComboBoxPopupBorder;
		private static SchemeResourceKey _Brush_ComboBoxPopupBackground;

		private static SchemeResourceKey _Brush_CommandBarText;
		private static SchemeResourceKey _Brush_CommandBarTextInactive;
		private static SchemeResourceKey _Brush_CommandBarSelectedIconDisabled;
		private static SchemeResourceKey _Brush_CommandBarCheckBoxDisabled;

		private static SchemeResourceKey _Brush_CommitButtonBackground;
		private static SchemeResourceKey _Brush_CommitButtonForeground;

		private static SchemeResourceKey _Brush_CurveCellBorder;
		private static SchemeResourceKey _Brush_CurveCellGridBrush;
		private static SchemeResourceKey _Brush_CurveCellNodeBrush;
		private static SchemeResourceKey _Brush_CurveCellStroke;

		private static SchemeResourceKey _Brush_CustomWindowTitleBarCloseButtonBackgroundRed;
		private static SchemeResourceKey _Brush_CustomWindowTitleBarCloseButtonBackground;

		private static SchemeResourceKey _Brush_WelcomeBodyBackground;
		private static SchemeResourceKey _Brush_WelcomeHeaderBackground;
		private static SchemeResourceKey _Brush_WelcomeFooterBackground;
		private static SchemeResourceKey _Brush_WelcomeNavbarBackground;
		private static SchemeResourceKey _Brush_WelcomeCloseButtonBackground;
		private static SchemeResourceKey _Brush_WelcomeNewButtonBackground;

		private static SchemeResourceKey _Brush_WorkspaceBackground;

		private static SchemeResourceKey _Brush_ControlFocusBorder;
		private static SchemeResourceKey _Brush_ControlForeground;

		private static SchemeResourceKey _Brush_DialogBackground;
		private static SchemeResourceKey _Brush_DialogInnerPanelBackground;
		private static SchemeResourceKey _Brush_DialogInnerPanelBorder;
		private static SchemeResourceKey _Brush_DialogInnerInnerPanelBackground;
		private static SchemeResourceKey _Brush_DialogInnerInnerPanelBorder;

		private static SchemeResourceKey _Brush_DialogDisabledText;
		private static SchemeResourceKey _Brush_DialogText;
		private static SchemeResourceKey _Brush_DisabledText;

		private static SchemeResourceKey _Brush_DialogTitleBarBackground;

		private static SchemeResourceKey _Brush_DockAdornerInsertion;
		private static SchemeResourceKey _Brush_DockAdornerPreviewWindowFillBrush;

		private static SchemeResourceKey _Brush_FrameworkPopupBorder;
		private static SchemeResourceKey _Brush_FrameworkPopupBackground;

		/// <summary>
		/// _Scalar_ keys are declared both here and at the top of the class. Field order carries no
		/// meaning to the compiler, so a new key can go into whichever group suits readers.
		/// </summary>
		private static SchemeResourceKey _Scalar_BrushStrokeOffsetCellMask;

		private static SchemeResourceKey _Scalar_DisabledBrightness;

		private static SchemeResourceKey _Scalar_FillContextDropShadowOpacity;

		private static SchemeResourceKey _Brush_GradientEditorMidPoint;
		private static SchemeResourceKey _Brush_GroupBoxDefaultBorder;

		private static SchemeResourceKey _Brush_HighlightBackground;

		private static SchemeResourceKey _Brush_HotkeyBackground;
		private static SchemeResourceKey _Brush_HotkeyBorder;

		private static SchemeResourceKey _Brush_ImageBackground;
		private static SchemeResourceKey _Brush_ImageMaskBackground;

		private static SchemeResourceKey _Brush_InlineTextEditorForeground;

		private static SchemeResourceKey _Brush_InputBackground;
		private static SchemeResourceKey _Brush_InputBorder;
		private static SchemeResourceKey _Brush_InputAdornedBorder;
		private static SchemeResourceKey _Brush_InputForeground;
		private static SchemeResourceKey _Brush_InputMouseOverBorder;

		private static SchemeResourceKey _Brush_InputDisabledForeground;
		private static SchemeResourceKey _Brush_InputDisabledBackground;
		private static SchemeResourceKey _Brush_InputDisabledBorder;

		private static SchemeResourceKey _Brush_Preferences_HilightedBackground;

		private static SchemeResourceKey _Brush_LabelForeground;

		private static SchemeResourceKey _Brush_LayerChild0;
		private static SchemeResourceKey _Brush_LayerChild1;
		private static SchemeResourceKey _Brush_LayerChild2;

		private static SchemeResourceKey _Brush_LayerRowBorder;
		private static SchemeResourceKey _Brush_LayerRowBackground;
		private static SchemeResourceKey _Brush_LayerRowAncestorBackground;
		private static SchemeResourceKey _Brush_LayerRowAncestorBackgroundSelected;
		private static SchemeResourceKey _Brush_LayerRowChildBackgroundSelected;
		private static SchemeResourceKey _Brush_LayerRowEnclosureBackground;

		private static SchemeResourceKey _Brush_LayerExpandButtonFill;
		private static SchemeResourceKey _Brush_LayerExpandButtonStroke;
		private static SchemeResourceKey _Brush_LayerItemSymbolSolid;
		private static SchemeResourceKey _Brush_LayerItemSymbolMaster;

		private static SchemeResourceKey _Brush_LayerViewBorder;
		/// <summary>
		/// This is the only key with the _Thickness_ prefix. It is still declared as a
		/// SchemeResourceKey like every other field, so its name is the only thing marking it
		/// apart.
		/// </summary>
		private static SchemeResourceKey _Thickness_LayerViewBorderThickness;

		private static SchemeResourceKey _Brush_LayerInlineTextEditorForeground;

		private static SchemeResourceKey _Brush_ListBackground;

		private static SchemeResourceKey _Brush_ListBoxForeground;
		private static SchemeResourceKey _Brush_ListBoxBackground;
		private static SchemeResourceKey _Brush_ListBoxBorder;
		private static SchemeResourceKey _Brush_ListBoxHighlight;
		private static SchemeResourceKey _Brush_ListBoxHighlightBorder;
		private static SchemeResourceKey _Brush_ListBoxMouseOver;
		private static SchemeResourceKey _Brush_LightListBoxBorder;

		/// <summary>
		/// Fifteen ListItem keys follow. The mouse-over, selected and highlight states each have a
		/// foreground, a background and a border key, and there are extra keys for disabled text,
		/// modified border and alternating row backgrounds.
		/// </summary>
		private static SchemeResourceKey _Brush_ListItemForeground;
		private static SchemeResourceKey _Brush_ListItemBackground;
		private static SchemeResourceKey _Brush_ListItemDisabledForeground;
		private static SchemeResourceKey _Brush_ListItemMouseOverForeground;
		private static SchemeResourceKey _Brush_ListItemMouseOverBackground;
		private static SchemeResourceKey _Brush_ListItemMouseOverBorder;
		private static SchemeResourceKey _Brush_ListItemSelectedForeground;
		private static SchemeResourceKey _Brush_ListItemSelectedBackground;
		private static SchemeResourceKey _Brush_ListItemSelectedBorder;
		private static SchemeResourceKey _Brush_ListItemHighlightForeground;
		private static SchemeResourceKey _Brush_ListItemHighlightBackground;
		private static SchemeResourceKey _Brush_ListItemHighlightBorder;
		private static SchemeResourceKey _Brush_ListItemModifiedBorder;
		private static SchemeResourceKey _Brush_ListItemRowBackground;
		private static SchemeResourceKey _Brush_ListItemRowAltBackground;

		private static SchemeResourceKey _Brush_ListViewColumnHeaderBackground;
		private static SchemeResourceKey _Brush_ListViewBorder;
		private static SchemeResourceKey _Brush_LogConsoleRowBackground;

		private static SchemeResourceKey _Brush_MainWindowBackground;
		private static SchemeResourceKey _Brush_MainWindowActiveTitleBar;
		private static SchemeResourceKey _Brush_MainWindowActiveTitleBarBorder;

		private static SchemeResourceKey _Brush_MenuPopup;
		private static SchemeResourceKey _Brush_MenuPopupBorder;
		private static SchemeResourceKey _Brush_MenuSeparator;

		private static SchemeResourceKey _Brush_Palette;
		private static SchemeResourceKey _Brush_Pane;
		private static SchemeResourceKey _Brush_PaneHighlight;

		private static SchemeResourceKey _Brush_PanelBackground;
		private static SchemeResourceKey _Brush_PanelHeaderBackground;
		private static SchemeResourceKey _Brush_PanelFooterBackground;
		private static SchemeResourceKey _Brush_PanelContentBackground;

		private static SchemeResourceKey _Brush_RangeSliderBackground;
		private static SchemeResourceKey _Brush_RangeSliderForeground;
		private static SchemeResourceKey _Brush_RangeSliderHighlight;

		private static SchemeResourceKey _Brush_PreviewBackground;

		private static SchemeResourceKey _Brush_ProgressBarHighlight;

		private static SchemeResourceKey _Brush_EffectsSeparator;

		private static SchemeResourceKey _Brush_ExpanderHeaderBackground;

		private static SchemeResourceKey _Brush_ExportItemBackground;
		private static SchemeResourceKey _Brush_ExportItemBorder;
		private static SchemeResourceKey _Brush_ExportFormatBackground;
		private static SchemeResourceKey _Brush_ExportFormatBorder;

		private static SchemeResourceKey _Brush_Recessed;

		/// <summary>
		/// Seventeen Registration keys run from here. They hold three button ranks, each with a
		/// colour and a highlight text key, a disabled button pair, four text keys, four background
		/// and border keys, and one divider.
		/// </summary>
		private static SchemeResourceKey _Brush_RegistrationPrimaryButtonColour;
		private static SchemeResourceKey _Brush_RegistrationPrimaryButtonHighlightTextColour;

		private static SchemeResourceKey _Brush_RegistrationSecondaryButtonColour;
		private static SchemeResourceKey _Brush_RegistrationSecondaryButtonHighlightTextColour;

		private static SchemeResourceKey _Brush_RegistrationTertiaryButtonColour;
		private static SchemeResourceKey _Brush_RegistrationTertiaryButtonHighlightTextColour;

		private static SchemeResourceKey _Brush_RegistrationDisabledButtonColour;
		private static SchemeResourceKey _Brush_RegistrationDisabledButtonTextColour;

		private static SchemeResourceKey _Brush_RegistrationPrimaryText;
		private static SchemeResourceKey _Brush_RegistrationSecondaryText;
		private static SchemeResourceKey _Brush_RegistrationTertiaryText;
		private static SchemeResourceKey _Brush_RegistrationLinkText;

		private static SchemeResourceKey _Brush_RegistrationPrimaryBackground;
		private static SchemeResourceKey _Brush_RegistrationSecondaryBackground;
		private static SchemeResourceKey _Brush_RegistrationInnerBackground;
		private static SchemeResourceKey _Brush_RegistrationInnerBorder;

		private static SchemeResourceKey _Brush_RegistrationDivider;

		private static SchemeResourceKey _Brush_ScrollbarBackground;
		private static SchemeResourceKey _Brush_ScrollbarForeground;
		private static SchemeResourceKey _Brush_ScrollbarMouseOver;
		private static SchemeResourceKey _Brush_ScrollbarPressed;
		private static SchemeResourceKey _Brush_ScrollBarComboBoxBorder;

		private static SchemeResourceKey _Brush_StepperControlBorder;

		private static SchemeResourceKey _Brush_SwatchCellBorder;
		private static SchemeResourceKey _Brush_SwatchCellSelectionBorder;

		private static SchemeResourceKey _Brush_TabItemMouseOverBackgroundGradient;
		private static SchemeResourceKey _Brush_TabItemMouseOverBorder;

		private static SchemeResourceKey _Brush_TabItemSelectedTab;
		private static SchemeResourceKey _Brush_DocumentTabItemSelectedTab;

		private static SchemeResourceKey _Brush_ToolbarRecessed;
		private static SchemeResourceKey _Brush_White;
		private static SchemeResourceKey _Brush_WindowBorder;

		private static SchemeResourceKey _Brush_LayerThumbnailBorder;
		private static SchemeResourceKey _Brush_LayerThumbnailSelectedBorder;

		private static SchemeResourceKey _Brush_SeparatorFirstLine;
		private static SchemeResourceKey _Brush_SeparatorSecondLine;

		private static SchemeResourceKey _Brush_ContextBarBackground;
		private static SchemeResourceKey _Brush_ContextBarSeparator;

		private static SchemeResourceKey _Brush_SliderTickMarks;

		private static SchemeResourceKey _Brush_StatusBarForeground;
		private static SchemeResourceKey _Brush_StatusBarFormattedForeground;

		private static SchemeResourceKey _Brush_StudioBackground;

		private static SchemeResourceKey _Brush_ThumbStroke;

		private static SchemeResourceKey _Brush_TokenItemBackground;
		private static SchemeResourceKey _Brush_TokenItemForeground;

		private static SchemeResourceKey _Brush_TokenEditorForeground;
		private static SchemeResourceKey _Brush_TokenEditorBackground;

		private static SchemeResourceKey _Brush_ToolTrayButtonPressedBorder;
		private static SchemeResourceKey _Brush_ToolTrayButtonCheckedBorder;

		private static SchemeResourceKey _Brush_ToolBarPersonaButton_PressedBorder;

		private static SchemeResourceKey _Brush_ToolSelected;
		private static SchemeResourceKey _Brush_ToolHover;
		private static SchemeResourceKey _Brush_ToolAsset;

		private static SchemeResourceKey _Brush_TabSelection;
		private static SchemeResourceKey _Brush_TabNormal;
		private static SchemeResourceKey _Brush_DocumentTabNormal;

		private static SchemeResourceKey _Brush_ButtonDisabledForeground;
		private static SchemeResourceKey _Brush_ButtonDisabledBackground;
		private static SchemeResourceKey _Brush_ButtonDisabledBorder;

		private static SchemeResourceKey _Brush_PanelSeparator;

		private static SchemeResourceKey _Brush_PersonaBarActiveForeground;
		private static SchemeResourceKey _Brush_PersonaBarInactiveForeground;

		private static SchemeResourceKey _Brush_CategoryHeaderBackground;
		private static SchemeResourceKey _Brush_CategoryBackground;
		private static SchemeResourceKey _Brush_ThemeBackground;

		private static SchemeResourceKey _Brush_Application;

		private static SchemeResourceKey _Brush_ToolBarPersonaButton_CheckedBorder;

		/// <summary>
		/// Nine toggle list box keys follow. One is for the list border and eight are for its
		/// items, covering hover, pressed and selected states.
		/// </summary>
		private static SchemeResourceKey _Brush_ToggleListBox_Border;
		private static SchemeResourceKey _Brush_ToggleListBoxItem_Background;
		private static SchemeResourceKey _Brush_ToggleListBoxItem_Border;
		private static SchemeResourceKey _Brush_ToggleListBoxItem_PressedBorder;
		private static SchemeResourceKey _Brush_ToggleListBoxItem_SelectedBorder;
		private static SchemeResourceKey _Brush_ToggleListBoxItem_HoverBackground;
		private static SchemeResourceKey _Brush_ToggleListBoxItem_PressedBackground;
		private static SchemeResourceKey _Brush_ToggleListBoxItem_SelectedBackground;
		private static SchemeResourceKey _Brush_ToggleListBoxItem_SelectedForeground;

		/// <summary>
		/// The seven AnchorControl keys cover active, disabled and enabled nodes. Fill and stroke
		/// each have an enabled key and a disabled key.
		/// </summary>
		private static SchemeResourceKey _Brush_AnchorControl_ActiveNode;
		private static SchemeResourceKey _Brush_AnchorControl_DisabledNode;
		private static SchemeResourceKey _Brush_AnchorControl_EnabledNode;
		private static SchemeResourceKey _Brush_AnchorControl_FillEnabled;
		private static SchemeResourceKey _Brush_AnchorControl_FillDisabled;
		private static SchemeResourceKey _Brush_AnchorControl_StrokeEnabled;
		private static SchemeResourceKey _Brush_AnchorControl_StrokeDisabled;

		private static SchemeResourceKey _Brush_MarqueeBackground;
		private static SchemeResourceKey _Brush_MarqueeBorder;

		private static SchemeResourceKey _Brush_IndexEntryContext;
		private static SchemeResourceKey _Brush_IndexPreviewDropHighlight;

		/// <summary>
		/// Like every field in this class, this key is static but not readonly. Code in any
		/// declaration of SchemeManager can reassign it at any time, and every later read sees the
		/// new value.
		/// </summary>
		private static SchemeResourceKey _Brush_CurrentViewSpreadHighlight;
	}
}
