/*
 * Builds a resource dictionary whose keys pair a name with a key type, and serves their values
 * from one named colour scheme. The constructor only registers keys: Styles.pane scheme names as
 * brushes and colours, PersonaBase.xaml names as panel and foreground entries, scalars, one
 * thickness, SchemeManager's public static keys not yet present, and four string aliases. The
 * scheme is fetched from the scheme service the first time a value is needed, then cached. Each
 * override looks up the scheme entry by the key's name, falls back to zero when it is absent, and
 * gamma-corrects colours, mirroring the text gamma within its range for light schemes.
 */
using System.Reflection;
using System.Windows;

using Velmelia.Interop.Persona.Resources.Schemes;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.Resources.Schemes
{
	public class SchemeColorsDeferredResourceDictionary : DeferredResourceDictionaryBase
	{
		#region Instance variables
		/// <summary>
		/// Set once in the constructor and never changed. It is the only input to the scheme
		/// service's lookup, so one instance always serves the same scheme.
		/// </summary>
		private string _SchemeName;
		/// <summary>
		/// Holds the scheme after the first read of Scheme. It stays null until a value is
		/// requested, because the constructor never reads Scheme.
		/// </summary>
		private IColourScheme _Scheme;

		/// <summary>
		/// Kept only for the lookup in the Scheme getter. It is not used while the constructor
		/// registers keys.
		/// </summary>
		private ISchemeService _SchemeService;
		#endregion

		#region Properties
		/// <summary>
		/// Returns the name given at construction, whether or not the scheme has been loaded yet.
		/// </summary>
		public string CurrentSchemeName => _SchemeName;

		/// <summary>
		/// Every value override reads entries through this property, so the first value request
		/// triggers the one call to the scheme service.
		/// </summary>
		public IColourScheme Scheme
		{
			get
			{
				// The cache is only filled when the service returns a non-null scheme. If it
				// returns null, the next read asks the service again.
				if (_Scheme == null)
				{
					_Scheme = _SchemeService.Get(_SchemeName);
				}

				return _Scheme;
			}
		}

		/// <summary>
		/// Loads the scheme if it is not yet cached. The test is a type check, so a scheme object
		/// derived from LightScheme also counts as light. GetRgbaColorValue uses this only to
		/// decide whether to mirror the text gamma.
		/// </summary>
		public bool IsLightMode => Scheme is LightScheme;
		#endregion

		#region Constructor
		/// <summary>
		/// Registration stores each key as its own value. Nothing here reads the scheme, so the
		/// dictionary can be built before the scheme service can supply one. The groups are added
		/// in order, and the SchemeManager loop comes after the named keys so that its Contains
		/// check can see them.
		/// </summary>
		public SchemeColorsDeferredResourceDictionary(string schemeName, ISchemeService schemeService)
		{
			_SchemeName = schemeName;

			_SchemeService = schemeService;

			//
			// Note that in order to take (decent) advantage of theme and built-in (standard) hover colors defined in PersonaBase.xaml, we should only define
			// values here that differ between the individual SCHEMES, as defined in Styles.pane, and NOT duplicate the default PersonaBase.xaml values.
			// Otherwise, themes will break, because their similar custom definitions in PersonaBase.xaml will always be overridden by the dynamically
			// defined resources in this file (which are always prioritized over the default, built-in Persona resources in PersonaBase.xaml).
			//
			// NOTE: These colours and values are taken from Styles.pane SCHEME elements
			//
			Add("BaseBackground", SchemeResourceKeyType.Brush);
			// The Plus and Minus steps of BaseBackground are separate scheme entries, each looked
			// up by its full name. Nothing computes them from BaseBackground.
			Add("BaseBackgroundPlus2", SchemeResourceKeyType.Brush);
			Add("BaseBackgroundPlus4", SchemeResourceKeyType.Brush);
			Add("BaseBackgroundPlus6", SchemeResourceKeyType.Brush);
			Add("BaseBackgroundPlus8", SchemeResourceKeyType.Brush);
			Add("BaseBackgroundMinus2", SchemeResourceKeyType.Brush);
			Add("BaseBackgroundMinus4", SchemeResourceKeyType.Brush);
			Add("BaseBackgroundMinus6", SchemeResourceKeyType.Brush);
			Add("BaseBackgroundMinus8", SchemeResourceKeyType.Brush);
			Add("BaseBorder", SchemeResourceKeyType.Brush);
			// Unlike its neighbours, this name is registered as a Color rather than a Brush. The
			// same name is registered again below as a Foreground key.
			Add("BaseForeground", SchemeResourceKeyType.Color);
			Add("BrushPreview", SchemeResourceKeyType.Brush);
			Add("ButtonTopHighlight", SchemeResourceKeyType.Brush);
			Add("ControlBackground", SchemeResourceKeyType.Brush);
			Add("ControlBorder", SchemeResourceKeyType.Brush);
			Add("CurveCellBackground1", SchemeResourceKeyType.Brush);
			Add("CurveCellBackground2", SchemeResourceKeyType.Brush);
			Add("CurveCellStroke", SchemeResourceKeyType.Brush);
			Add("DisabledForeground", SchemeResourceKeyType.Brush);
			Add("DisabledBackground", SchemeResourceKeyType.Brush);
			Add("FontCacheForeground", SchemeResourceKeyType.Color);
			Add("HistogramForeground", SchemeResourceKeyType.Color);
			Add("ImageBackground", SchemeResourceKeyType.Brush);
			Add("LinkedBegin", SchemeResourceKeyType.Brush);
			Add("LinkedEnd", SchemeResourceKeyType.Brush);
			Add("MouseOverHighlight", SchemeResourceKeyType.Brush);
			Add("PageBackground", SchemeResourceKeyType.Brush);
			Add("PageBorder", SchemeResourceKeyType.Brush);
			Add("PointOfViewBorder", SchemeResourceKeyType.Brush);
			Add("PointOfViewBackgroundColour1", SchemeResourceKeyType.Brush);
			Add("PointOfViewBackgroundColour2", SchemeResourceKeyType.Brush);
			Add("PointOfViewBackgroundColour3", SchemeResourceKeyType.Brush);
			Add("RoundSliderBorder", SchemeResourceKeyType.Brush);
			Add("RoundSliderBackgroundColour1", SchemeResourceKeyType.Brush);
			Add("RoundSliderBackgroundColour2", SchemeResourceKeyType.Brush);
			Add("RoundSliderBackgroundColour3", SchemeResourceKeyType.Brush);
			Add("ToolBarTop", SchemeResourceKeyType.Brush);
			Add("ToolBarBottom", SchemeResourceKeyType.Brush);
			Add("ToolBarButton_HoverBackground", SchemeResourceKeyType.Brush);
			Add("ToolTrayButtonCheckedBackgroundColour1", SchemeResourceKeyType.Brush);
			Add("ToolTrayButtonCheckedBackgroundColour2", SchemeResourceKeyType.Brush);
			Add("ToolTrayButtonPressedBackgroundColour1", SchemeResourceKeyType.Brush);
			Add("ToolTrayButtonPressedBackgroundColour2", SchemeResourceKeyType.Brush);
			Add("ThemeHighlight", SchemeResourceKeyType.Brush);
			Add("ThemeBackground", SchemeResourceKeyType.Brush);
			Add("ThumbBegin", SchemeResourceKeyType.Brush);
			Add("ThumbEnd", SchemeResourceKeyType.Brush);
			// ThumbStroke is the one name in this block registered with the Panel type rather than
			// Brush or Color.
			Add("ThumbStroke", SchemeResourceKeyType.Panel);
			Add("SliderTickMarks", SchemeResourceKeyType.Brush);
			Add("SplineEditorBackground1", SchemeResourceKeyType.Brush);
			Add("SplineEditorBackground2", SchemeResourceKeyType.Brush);
			Add("WindowBorder", SchemeResourceKeyType.Brush);

			//
			// NOTE: These colours and values are taken from PersonaBase.xaml, to allow theme overriding on some of these definitions.
			//
			Add("Application", SchemeResourceKeyType.Foreground);
			// Many names in this block, such as BaseBackground, BaseBorder and ControlBackground,
			// were already added above with a Brush or Color type. The value overrides look
			// entries up by name only, so both keys read the same scheme entry. Only the key type
			// differs, and it decides which colour of that entry is returned.
			Add("AnchorControl_ActiveNode", SchemeResourceKeyType.Panel);
			Add("AnchorControl_DisabledNode", SchemeResourceKeyType.Panel);
			Add("AnchorControl_EnabledNode", SchemeResourceKeyType.Panel);
			Add("AnchorControl_FillEnabled", SchemeResourceKeyType.Panel);
			Add("AnchorControl_FillDisabled", SchemeResourceKeyType.Panel);
			Add("AnchorControl_StrokeEnabled", SchemeResourceKeyType.Panel);
			Add("AnchorControl_StrokeDisabled", SchemeResourceKeyType.Panel);
			// This is the same name as the Brush key near the top of the constructor. Both keys
			// read one scheme entry, so a scheme that defines BaseBackground feeds both of them.
			Add("BaseBackground", SchemeResourceKeyType.Panel);
			Add("BaseBackgroundPlus2", SchemeResourceKeyType.Panel);
			Add("BaseBackgroundPlus4", SchemeResourceKeyType.Panel);
			Add("BaseBackgroundPlus6", SchemeResourceKeyType.Panel);
			Add("BaseBackgroundPlus8", SchemeResourceKeyType.Panel);
			Add("BaseBackgroundMinus2", SchemeResourceKeyType.Panel);
			Add("BaseBackgroundMinus4", SchemeResourceKeyType.Panel);
			Add("BaseBackgroundMinus6", SchemeResourceKeyType.Panel);
			Add("BaseBackgroundMinus8", SchemeResourceKeyType.Panel);
			// The Foreground type here, next to the Color type given to BaseForeground above, lets
			// the same entry be fetched under two key types.
			Add("BaseForeground", SchemeResourceKeyType.Foreground);
			Add("BaseBorder", SchemeResourceKeyType.Panel);
			Add("BrushStrokeOffsetCellBackground", SchemeResourceKeyType.Panel);
			Add("BrushStrokeOffsetCellHandle", SchemeResourceKeyType.Panel);
			Add("ButtonBackground", SchemeResourceKeyType.Panel);
			Add("ButtonBorder", SchemeResourceKeyType.Panel);
			Add("ButtonDefault", SchemeResourceKeyType.Panel);
			Add("ButtonDefaultText", SchemeResourceKeyType.Foreground);
			Add("ButtonDisabledForeground", SchemeResourceKeyType.Panel);
			Add("ButtonDisabledBackground", SchemeResourceKeyType.Panel);
			Add("ButtonDisabledBorder", SchemeResourceKeyType.Panel);
			Add("ButtonForeground", SchemeResourceKeyType.Panel);
			Add("ButtonMouseOver", SchemeResourceKeyType.Panel);
			Add("ButtonPressedForeground", SchemeResourceKeyType.Panel);
			Add("ButtonPressedBackground", SchemeResourceKeyType.Panel);
			Add("ButtonPressedBorder", SchemeResourceKeyType.Panel);
			Add("ButtonTopHighlight", SchemeResourceKeyType.Panel);
			Add("CategoryHeaderBackground", SchemeResourceKeyType.Panel);
			Add("CategoryBackground", SchemeResourceKeyType.Panel);
			Add("CheckMarkBackground", SchemeResourceKeyType.Panel);
			Add("CheckMarkLayerToggleButtonForeground", SchemeResourceKeyType.Foreground);
			Add("CheckMarkToggleButtonForeground", SchemeResourceKeyType.Foreground);
			Add("CheckMarkToggleButtonBackground", SchemeResourceKeyType.Panel);
			Add("CheckMarkToggleButtonBackgroundChecked", SchemeResourceKeyType.Panel);
			Add("CheckMarkToggleButtonDefaultBorder", SchemeResourceKeyType.Panel);
			Add("CheckMarkToggleButtonDefaultBorderChecked", SchemeResourceKeyType.Panel);
			Add("CheckMarkToggleButtonMouseOverBorder", SchemeResourceKeyType.Panel);
			Add("CheckMarkToggleButtonMouseOverForeground", SchemeResourceKeyType.Panel);
			Add("CheckMarkToggleButtonDisabledBorder", SchemeResourceKeyType.Panel);
			Add("ColourSliderDropShadow", SchemeResourceKeyType.Panel);
			Add("ColourSliderInnerBorder", SchemeResourceKeyType.Panel);
			Add("ComboBoxForeground", SchemeResourceKeyType.Panel);
			Add("ComboBoxBackground", SchemeResourceKeyType.Panel);
			Add("ComboBoxEditableBackground", SchemeResourceKeyType.Panel);
			Add("ComboBoxBorder", SchemeResourceKeyType.Panel);
			Add("ComboBoxBorderInnerShadow", SchemeResourceKeyType.Panel);
			Add("ComboBoxMouseOverBorder", SchemeResourceKeyType.Panel);
			Add("ComboBoxDisabledForeground", SchemeResourceKeyType.Panel);
			Add("ComboBoxDisabledBackground", SchemeResourceKeyType.Panel);
			Add("ComboBoxDisabledBorder", SchemeResourceKeyType.Panel);
			Add("ComboBoxButtonBackground", SchemeResourceKeyType.Panel);
			Add("ComboBoxButtonBorder", SchemeResourceKeyType.Panel);
			Add("ComboBoxButtonMouseDownBorder", SchemeResourceKeyType.Panel);
			Add("ComboBoxButtonMouseDownBackground", SchemeResourceKeyType.Panel);
			Add("ComboBoxPopupBorder", SchemeResourceKeyType.Panel);
			Add("ComboBoxPopupBackground", SchemeResourceKeyType.Panel);
			Add("CommandBarText", SchemeResourceKeyType.Foreground);
			Add("CommandBarTextInactive", SchemeResourceKeyType.Foreground);
			Add("CommandBarSelectedIconDisabled", SchemeResourceKeyType.Panel);
			Add("CommandBarCheckBoxDisabled", SchemeResourceKeyType.Panel);
			Add("CommitButtonBackground", SchemeResourceKeyType.Panel);
			Add("CommitButtonForeground", SchemeResourceKeyType.Foreground);
			Add("ContextBarBackground", SchemeResourceKeyType.Panel);
			Add("ContextBarSeparator", SchemeResourceKeyType.Panel);
			Add("ControlBackground", SchemeResourceKeyType.Panel);
			Add("ControlBorder", SchemeResourceKeyType.Panel);
			Add("ControlFocusBorder", SchemeResourceKeyType.Panel);
			Add("ControlForeground", SchemeResourceKeyType.Foreground);
			Add("CurveCellBorder", SchemeResourceKeyType.Panel);
			Add("CurveCellGridBrush", SchemeResourceKeyType.Panel);
			Add("CurveCellNodeBrush", SchemeResourceKeyType.Panel);
			Add("CustomWindowTitleBarCloseButtonBackgroundRed", SchemeResourceKeyType.Panel);
			Add("CustomWindowTitleBarCloseButtonBackground", SchemeResourceKeyType.Panel);
			Add("DialogBackground", SchemeResourceKeyType.Panel);
			Add("DialogDisabledText", SchemeResourceKeyType.Foreground);
			Add("DialogInnerPanelBackground", SchemeResourceKeyType.Panel);
			Add("DialogInnerPanelBorder", SchemeResourceKeyType.Panel);
			Add("DialogInnerInnerPanelBackground", SchemeResourceKeyType.Panel);
			Add("DialogInnerInnerPanelBorder", SchemeResourceKeyType.Panel);
			Add("DialogText", SchemeResourceKeyType.Foreground);
			Add("DisabledText", SchemeResourceKeyType.Foreground);
			Add("DialogTitleBarBackground", SchemeResourceKeyType.Panel);
			Add("DockAdornerInsertion", SchemeResourceKeyType.Panel);
			Add("DockAdornerPreviewWindowFillBrush", SchemeResourceKeyType.Panel);
			Add("DocumentTabItemSelectedTab", SchemeResourceKeyType.Panel);
			Add("DocumentTabNormal", SchemeResourceKeyType.Panel);
			Add("EffectsSeparator", SchemeResourceKeyType.Panel);
			Add("ExpanderHeaderBackground", SchemeResourceKeyType.Panel);
			Add("ExportItemBackground", SchemeResourceKeyType.Panel);
			Add("ExportItemBorder", SchemeResourceKeyType.Panel);
			Add("ExportFormatBackground", SchemeResourceKeyType.Panel);
			Add("ExportFormatBorder", SchemeResourceKeyType.Panel);
			// FontCacheForeground also appears above as a Color key. Here it is registered again
			// under the Foreground type, and both read the same entry.
			Add("FontCacheForeground", SchemeResourceKeyType.Foreground);
			Add("FrameworkPopupBorder", SchemeResourceKeyType.Panel);
			Add("FrameworkPopupBackground", SchemeResourceKeyType.Panel);
			Add("GradientEditorMidPoint", SchemeResourceKeyType.Panel);
			Add("GroupBoxDefaultBorder", SchemeResourceKeyType.Panel);
			Add("HistogramBackground", SchemeResourceKeyType.Panel);
			Add("HighlightBackground", SchemeResourceKeyType.Panel);
			Add("HotkeyBackground", SchemeResourceKeyType.Panel);
			Add("HotkeyBorder", SchemeResourceKeyType.Panel);
			Add("ImageBackground", SchemeResourceKeyType.Panel);
			Add("ImageMaskBackground", SchemeResourceKeyType.Panel);
			Add("InlineTextEditorForeground", SchemeResourceKeyType.Panel);
			Add("InputForeground", SchemeResourceKeyType.Panel);
			Add("InputBackground", SchemeResourceKeyType.Panel);
			Add("InputBorder", SchemeResourceKeyType.Panel);
			Add("InputAdornedBorder", SchemeResourceKeyType.Panel);
			Add("InputMouseOverBorder", SchemeResourceKeyType.Panel);
			Add("InputDisabledForeground", SchemeResourceKeyType.Panel);
			Add("InputDisabledBackground", SchemeResourceKeyType.Panel);
			Add("InputDisabledBorder", SchemeResourceKeyType.Panel);
			Add("LabelForeground", SchemeResourceKeyType.Foreground);
			Add("LayerChild0", SchemeResourceKeyType.Panel);
			Add("LayerChild1", SchemeResourceKeyType.Panel);
			Add("LayerChild2", SchemeResourceKeyType.Panel);
			Add("LayerExpandButtonFill", SchemeResourceKeyType.Panel);
			Add("LayerExpandButtonStroke", SchemeResourceKeyType.Panel);
			Add("LayerInlineTextEditorForeground", SchemeResourceKeyType.Panel);
			Add("LayerItemSymbolSolid", SchemeResourceKeyType.Panel);
			Add("LayerItemSymbolMaster", SchemeResourceKeyType.Panel);
			Add("LayerRowBorder", SchemeResourceKeyType.Panel);
			Add("LayerRowBackground", SchemeResourceKeyType.Panel);
			Add("LayerRowAncestorBackground", SchemeResourceKeyType.Panel);
			Add("LayerRowAncestorBackgroundSelected", SchemeResourceKeyType.Panel);
			Add("LayerRowChildBackgroundSelected", SchemeResourceKeyType.Panel);
			Add("LayerRowEnclosureBackground", SchemeResourceKeyType.Panel);
			Add("LayerThumbnailBorder", SchemeResourceKeyType.Panel);
			Add("LayerThumbnailSelectedBorder", SchemeResourceKeyType.Panel);
			Add("LayerViewBorder", SchemeResourceKeyType.Panel);
			Add("ListBackground", SchemeResourceKeyType.Panel);
			Add("ListBoxForeground", SchemeResourceKeyType.Foreground);
			Add("ListBoxBackground", SchemeResourceKeyType.Panel);
			Add("ListBoxBorder", SchemeResourceKeyType.Panel);
			Add("LightListBoxBorder", SchemeResourceKeyType.Panel);
			Add("ListBoxHighlight", SchemeResourceKeyType.Panel);
			Add("ListBoxHighlightBorder", SchemeResourceKeyType.Panel);
			Add("ListBoxMouseOver", SchemeResourceKeyType.Panel);
			Add("ListItemForeground", SchemeResourceKeyType.Panel);
			Add("ListItemBackground", SchemeResourceKeyType.Panel);
			Add("ListItemDisabledForeground", SchemeResourceKeyType.Panel);
			Add("ListItemMouseOverForeground", SchemeResourceKeyType.Panel);
			Add("ListItemMouseOverBackground", SchemeResourceKeyType.Panel);
			Add("ListItemMouseOverBorder", SchemeResourceKeyType.Panel);
			Add("ListItemSelectedForeground", SchemeResourceKeyType.Panel);
			Add("ListItemSelectedBackground", SchemeResourceKeyType.Panel);
			Add("ListItemSelectedBorder", SchemeResourceKeyType.Panel);
			Add("ListItemHighlightForeground", SchemeResourceKeyType.Panel);
			Add("ListItemHighlightBackground", SchemeResourceKeyType.Panel);
			Add("ListItemHighlightBorder", SchemeResourceKeyType.Panel);
			Add("ListItemModifiedBorder", SchemeResourceKeyType.Panel);
			Add("ListViewBorder", SchemeResourceKeyType.Panel);
			Add("ListItemRowBackground", SchemeResourceKeyType.Panel);
			Add("ListItemRowAltBackground", SchemeResourceKeyType.Panel);
			Add("ListViewColumnHeaderBackground", SchemeResourceKeyType.Panel);
			Add("LogConsoleRowBackground", SchemeResourceKeyType.Panel);
			Add("MainWindowActiveTitleBar", SchemeResourceKeyType.Panel);
			Add("MainWindowActiveTitleBarBorder", SchemeResourceKeyType.Panel);
			Add("MainWindowBackground", SchemeResourceKeyType.Panel);
			Add("MenuPopup", SchemeResourceKeyType.Panel);
			Add("MenuPopupBorder", SchemeResourceKeyType.Panel);
			Add("MenuSeparator", SchemeResourceKeyType.Panel);
			Add("PageBackground", SchemeResourceKeyType.Panel);
			Add("PageBorder", SchemeResourceKeyType.Panel);
			Add("Palette", SchemeResourceKeyType.Panel);
			Add("Pane", SchemeResourceKeyType.Panel);
			Add("PaneHighlight", SchemeResourceKeyType.Panel);
			Add("PanelBackground", SchemeResourceKeyType.Panel);
			Add("PanelHeaderBackground", SchemeResourceKeyType.Panel);
			Add("PanelFooterBackground", SchemeResourceKeyType.Panel);
			Add("PanelContentBackground", SchemeResourceKeyType.Panel);
			Add("PanelSeparator", SchemeResourceKeyType.Panel);
			Add("PersonaBarActiveForeground", SchemeResourceKeyType.Foreground);
			Add("PersonaBarInactiveForeground", SchemeResourceKeyType.Foreground);
			Add("PointOfViewBackgroundColour0", SchemeResourceKeyType.Panel);
			Add("Preferences_HilightedBackground", SchemeResourceKeyType.Panel);
			Add("PreviewBackground", SchemeResourceKeyType.Panel);
			Add("RangeSliderBackground", SchemeResourceKeyType.Panel);
			Add("RangeSliderForeground", SchemeResourceKeyType.Foreground);
			Add("RangeSliderHighlight", SchemeResourceKeyType.Panel);
			Add("ProgressBarHighlight", SchemeResourceKeyType.Panel);
			Add("Recessed", SchemeResourceKeyType.Panel);
			Add("RegistrationPrimaryButtonColour", SchemeResourceKeyType.Foreground);
			Add("RegistrationPrimaryButtonHighlightTextColour", SchemeResourceKeyType.Foreground);
			Add("RegistrationSecondaryButtonColour", SchemeResourceKeyType.Foreground);
			Add("RegistrationSecondaryButtonHighlightTextColour", SchemeResourceKeyType.Foreground);
			Add("RegistrationTertiaryButtonColour", SchemeResourceKeyType.Foreground);
			Add("RegistrationTertiaryButtonHighlightTextColour", SchemeResourceKeyType.Foreground);
			Add("RegistrationDisabledButtonColour", SchemeResourceKeyType.Foreground);
			Add("RegistrationDisabledButtonTextColour", SchemeResourceKeyType.Foreground);
			Add("RegistrationPrimaryBackground", SchemeResourceKeyType.Panel);
			Add("RegistrationSecondaryBackground", SchemeResourceKeyType.Panel);
			Add("RegistrationInnerBorder", SchemeResourceKeyType.Panel);
			Add("RegistrationInnerBackground", SchemeResourceKeyType.Panel);
			Add("RegistrationLogoBackground", SchemeResourceKeyType.Panel);
			Add("RegistrationPrimaryText", SchemeResourceKeyType.Foreground);
			Add("RegistrationSecondaryText", SchemeResourceKeyType.Foreground);
			Add("RegistrationTertiaryText", SchemeResourceKeyType.Foreground);
			Add("RegistrationLinkText", SchemeResourceKeyType.Foreground);
			Add("RegistrationDivider", SchemeResourceKeyType.Panel);
			Add("RoundSliderBackground", SchemeResourceKeyType.Panel);
			// The ruler and table-header names in this block use Brush and Color types instead of
			// Panel and Foreground, although they sit in the PersonaBase.xaml group.
			Add("RulerBackgroundColour", SchemeResourceKeyType.Brush);
			Add("RulerTextColour", SchemeResourceKeyType.Color);
			Add("RulerTickColour", SchemeResourceKeyType.Color);
			Add("TableHeaderBackgroundColour", SchemeResourceKeyType.Brush);
			Add("TableHeaderBackgroundSelectedColour", SchemeResourceKeyType.Brush);
			Add("TableHeaderLineColour", SchemeResourceKeyType.Color);
			Add("TableHeaderTextColour", SchemeResourceKeyType.Color);
			Add("RulerDragIndicator", SchemeResourceKeyType.Color); // FB17181 Affinity For Windows - Missing Colours - Measurement Callouts ("Bubbles")
			Add("ScrollbarBackground", SchemeResourceKeyType.Panel);
			Add("ScrollbarForeground", SchemeResourceKeyType.Panel);
			Add("ScrollbarMouseOver", SchemeResourceKeyType.Panel);
			Add("ScrollbarPressed", SchemeResourceKeyType.Panel);
			Add("ScrollBarComboBoxBorder", SchemeResourceKeyType.Panel);
			Add("SeparatorFirstLine", SchemeResourceKeyType.Panel);
			Add("SeparatorSecondLine", SchemeResourceKeyType.Panel);
			Add("SliderTickMarks", SchemeResourceKeyType.Panel);
			Add("SplineEditorBorder", SchemeResourceKeyType.Panel);
			Add("SplineEditorGridBrush", SchemeResourceKeyType.Panel);
			Add("SplineEditorSubGridBrush", SchemeResourceKeyType.Panel);
			Add("SplineEditorStroke", SchemeResourceKeyType.Panel);
			Add("SplineEditorSelectedNode", SchemeResourceKeyType.Panel);
			Add("StatusBarForeground", SchemeResourceKeyType.Foreground);
			Add("StatusBarFormattedForeground", SchemeResourceKeyType.Foreground);
			Add("StepperControlBorder", SchemeResourceKeyType.Panel);
			Add("StudioBackground", SchemeResourceKeyType.Panel);
			Add("SwatchCellBorder", SchemeResourceKeyType.Panel);
			Add("SwatchCellSelectionBorder", SchemeResourceKeyType.Panel);
			Add("TabItemMouseOverBackgroundGradient", SchemeResourceKeyType.Panel);
			Add("TabItemMouseOverBorder", SchemeResourceKeyType.Panel);
			Add("TabItemSelectedTab", SchemeResourceKeyType.Panel);
			Add("TabNormal", SchemeResourceKeyType.Panel);
			Add("TabSelection", SchemeResourceKeyType.Panel);
			// ThemeBackground is also registered above as a Brush. The Scheme_Accent1Brush alias
			// at the end of the constructor points to the ThemeHighlight key of that earlier
			// block, not to a Panel key.
			Add("ThemeBackground", SchemeResourceKeyType.Panel);
			Add("ToggleListBox_Border", SchemeResourceKeyType.Panel);
			Add("ToggleListBoxItem_Background", SchemeResourceKeyType.Panel);
			Add("ToggleListBoxItem_Border", SchemeResourceKeyType.Panel);
			Add("ToggleListBoxItem_PressedBorder", SchemeResourceKeyType.Panel);
			Add("ToggleListBoxItem_SelectedBorder", SchemeResourceKeyType.Panel);
			Add("ToggleListBoxItem_HoverBackground", SchemeResourceKeyType.Panel);
			Add("ToggleListBoxItem_PressedBackground", SchemeResourceKeyType.Panel);
			Add("ToggleListBoxItem_SelectedBackground", SchemeResourceKeyType.Panel);
			Add("ToggleListBoxItem_SelectedForeground", SchemeResourceKeyType.Foreground);
			Add("ToolbarRecessed", SchemeResourceKeyType.Panel);
			Add("ToolBarTop", SchemeResourceKeyType.Panel);
			Add("TokenItemBackground", SchemeResourceKeyType.Panel);
			Add("TokenItemForeground", SchemeResourceKeyType.Foreground);
			Add("TokenEditorBackground", SchemeResourceKeyType.Panel);
			Add("TokenEditorForeground", SchemeResourceKeyType.Foreground);
			Add("ToolTrayButtonPressedBorder", SchemeResourceKeyType.Panel);
			Add("ToolTrayButtonCheckedBorder", SchemeResourceKeyType.Panel);
			Add("ToolBarTopBorder", SchemeResourceKeyType.Panel);
			Add("ToolBarBorder", SchemeResourceKeyType.Panel);
			Add("ToolBarBottomBorder", SchemeResourceKeyType.Panel);
			Add("ToolBarBackground", SchemeResourceKeyType.Panel);
			Add("ToolBarRadioBackground", SchemeResourceKeyType.Panel);
			Add("ToolBarButton_HoverBackground", SchemeResourceKeyType.Panel);
			Add("ToolBarButton_PressedBackground", SchemeResourceKeyType.Panel);
			Add("ToolBarButton_SelectedBackground", SchemeResourceKeyType.Panel);
			Add("ToolBarButton_PressedBorder", SchemeResourceKeyType.Panel);
			Add("ToolBarButton_SelectedBorder", SchemeResourceKeyType.Panel);
			Add("ToolBarPersonaButton_CheckedBorder", SchemeResourceKeyType.Panel);
			Add("ToolBarPersonaButton_PressedBorder", SchemeResourceKeyType.Panel);
			Add("ToolSelected", SchemeResourceKeyType.Panel);
			Add("ToolHover", SchemeResourceKeyType.Panel);
			Add("ToolAsset", SchemeResourceKeyType.Panel);
			Add("White", SchemeResourceKeyType.Panel);
			Add("WindowBorder", SchemeResourceKeyType.Panel);
			Add("WorkspaceBackground", SchemeResourceKeyType.Panel);
			Add("WelcomeBodyBackground", SchemeResourceKeyType.Panel);
			Add("WelcomeHeaderBackground", SchemeResourceKeyType.Panel);
			Add("WelcomeFooterBackground", SchemeResourceKeyType.Panel);
			Add("WelcomeNavbarBackground", SchemeResourceKeyType.Panel);
			Add("WelcomeCloseButtonBackground", SchemeResourceKeyType.Panel);
			Add("WelcomeNewButtonBackground", SchemeResourceKeyType.Panel);
			Add("MarqueeBackground", SchemeResourceKeyType.Panel);
			Add("MarqueeBorder", SchemeResourceKeyType.Panel);
			Add("IndexEntryContext", SchemeResourceKeyType.Foreground);
			Add("IndexPreviewDropHighlight", SchemeResourceKeyType.Panel);
			Add("CurrentViewSpreadHighlight", SchemeResourceKeyType.Panel);

			//
			// NOTE: These colours and values are originally not defined in the Styles.pane for any scheme, so overriding from themes as above is not possible
			//
			Add("BrushStrokeOffsetCellMask", SchemeResourceKeyType.Scalar);
			// Scalar keys are answered by GetScalarValue with the entry's Scalar, or 0 when the
			// scheme has no entry of that name.
			Add("DisabledBrightness", SchemeResourceKeyType.Scalar);
			Add("FillContextDropShadowOpacity", SchemeResourceKeyType.Scalar);
			// GetRgbaColorValue reads GammaLevel for every background colour it returns, so
			// changing this entry in a scheme shifts all background colours at once.
			Add("GammaLevel", SchemeResourceKeyType.Scalar);
			// GetRgbaColorValue reads TextGammaLevel for every foreground colour. In light schemes
			// it is mirrored within the entry's MinScalar to MaxScalar range before use.
			Add("TextGammaLevel", SchemeResourceKeyType.Scalar);
			Add("BackgroundGreyLevel", SchemeResourceKeyType.Scalar);
			Add("ArtboardGreyLevel", SchemeResourceKeyType.Scalar);
			Add("WheelGreyLevel", SchemeResourceKeyType.Scalar);

			//
			// NOTE: These colours and values are originally not defined in the Styles.pane for any scheme, so overriding from themes as above is not possible
			//
			Add("LayerViewBorderThickness", SchemeResourceKeyType.Thickness);

			// The keys that SchemeManager hands out, of the kinds it gives them, which the code
			// looks up.
			foreach (PropertyInfo property in typeof(SchemeManager).GetProperties(BindingFlags.Public | BindingFlags.Static))
			{
				// Static properties are read with a null target. Properties of any other type are
				// skipped. Keys the dictionary already holds are skipped too, so a SchemeManager
				// key with the same name and type as a named registration above is not added a
				// second time.
				if (property.GetValue(null) is SchemeResourceKey key && !Contains(key))
				{
					// As with the named registrations, the key is also the value, so a lookup
					// through a SchemeManager property resolves like any other scheme key.
					Add(key, key);
				}
			}

			// The styles' names of the scheme's brushes: each one stands for a key above.
			Add("Scheme_Accent1Brush", new SchemeResourceKey("ThemeHighlight", SchemeResourceKeyType.Brush));
			// Unlike the other entries, these four aliases are keyed by a plain string and hold a
			// scheme key as their value. A lookup by the alias name therefore returns the scheme
			// key rather than a colour.
			Add("Scheme_DividerBrush", SchemeManager.Brush_RegistrationDivider);
			Add("Scheme_Foreground2Brush", SchemeManager.Brush_RegistrationSecondaryText);
			Add("Scheme_Foreground3Brush", SchemeManager.Brush_RegistrationTertiaryText);
		}

		/// <summary>
		/// Builds the composite key from the name and type and stores it as both key and value.
		/// Every registration in the constructor, except the SchemeManager loop and the four
		/// aliases, goes through here.
		/// </summary>
		private void Add(string name, SchemeResourceKeyType keyType)
		{
			var k = new SchemeResourceKey(name, keyType);

			Add(k, k);
		}
		#endregion

		#region Member functions
		/// <summary>
		/// Reads the entry's Scalar by name; the key type is not consulted. A missing entry yields
		/// 0, so the gamma levels fall back to 0 when a scheme leaves them out. GetRgbaColorValue
		/// calls this too.
		/// </summary>
		protected override double GetScalarValue(SchemeResourceKey key)
		{
			var entry = Scheme.GetEntry(key.Name);

			return entry != null ? entry.Scalar : 0;
		}

		/// <summary>
		/// A missing entry yields a thickness of 0 on all four sides, so a scheme without
		/// LayerViewBorderThickness gives a zero-width border rather than failing.
		/// </summary>
		protected override Thickness GetThicknessValue(SchemeResourceKey key)
		{
			var entry = Scheme.GetEntry(key.Name);

			return entry != null ? entry.Thickness : new Thickness(0);
		}

		/// <summary>
		/// Returns a colour packed as RGBA. The base class's GetColorType maps the key type to 0 or
		/// 1. Type 0 takes the entry's background and the scheme-wide GammaLevel. Type 1 takes the
		/// entry's foreground and TextGammaLevel, mirrored in light mode. A missing entry, or any
		/// other colour type, returns 0.
		/// </summary>
		protected override uint GetRgbaColorValue(SchemeResourceKey key)
		{
			var entry = Scheme.GetEntry(key.Name);

			//
			// Get our colour
			//
			if (entry != null)
			{
				// This is the only place the key type affects the result. Two keys that share a
				// name but differ in type can therefore return different colours from the same
				// entry.
				var type = GetColorType(key.KeyType);

				//
				// By convention, colour type 0 is the background colour of the entry,
				// and colour type 1 is the foreground colour of the entry.
				//
				var retVal = 0u;

				// The background is computed from the entry with the scheme passed in, not read
				// from a stored field. It is unpacked to a colour, gamma-adjusted and repacked.
				if (type == 0u)
				{
					//
					// Get our background colour
					//
					retVal = entry.GetBackground(Scheme);

					//
					// Apply gamma levels
					//
					var scalar = GetScalarValue(SchemeManager.Scalar_GammaLevel);

					// The gamma here comes from the scheme's GammaLevel entry and is applied the
					// same way in light and dark schemes. Only the text gamma is mirrored.
					return retVal.ToColorFromRgba().ApplyGamma(scalar).ToRgbaFromColor();
				}

				// For foregrounds, the stored Foreground value is used directly, and the gamma
				// comes from TextGammaLevel rather than GammaLevel.
				if (type == 1u)
				{
					//
					// Get our foreground colour
					//
					retVal = entry.Foreground;

					//
					// Apply gamma levels
					//
					var scalar = GetScalarValue(SchemeManager.Scalar_TextGammaLevel);

					//
					// NOTE: because the gamma values in Schemes.xml are actually defined to be reversed (min/max are around the wrong way)
					// we need to reverse these numbers, to get the correct gamma level, however, we need to ensure we ONLY do this for
					// the text gamma value, not all gamma values, since that will be applied in the pipeline as we need it!
					//
					//							Dark = 0	0x006D00ff
					//							Light = 45	0x00cccbff
					//
					if (IsLightMode)
					{
						// This reads the same TextGammaLevel entry that GetScalarValue used above,
						// this time for its MinScalar and MaxScalar bounds.
						var gammaScalar = Scheme.GetEntry(SchemeManager.Scalar_TextGammaLevel.Name);

						if (gammaScalar != null)
						{
							// This mirrors the value within its range. For example, with MinScalar
							// 0, MaxScalar 45 and Scalar 10, the result is 45 - 10 + 0 = 35, and a
							// Scalar of 45 becomes 0. When the entry is absent, the scalar stays
							// at the 0 that GetScalarValue returned, and no mirroring takes place.
							scalar = gammaScalar.MaxScalar - scalar + gammaScalar.MinScalar;
						}
					}

					//
					// Apply our gamma to the text color
					//
					return retVal.ToColorFromRgba().ApplyGamma(scalar).ToRgbaFromColor();
				}
			}

			// This is reached when the scheme has no entry of this name, or when GetColorType
			// gives something other than 0 or 1. In both cases all four channels are zero,
			// including alpha.
			return 0;
		}
		#endregion
	}
}
