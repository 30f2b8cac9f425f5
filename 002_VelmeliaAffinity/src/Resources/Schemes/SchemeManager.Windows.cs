namespace Velmelia.Affinity.Resources.Schemes
{
	using System;
	using System.Drawing;
	using System.Windows;
	using System.Windows.Media;
	using Velmelia.Interop.Persona.Resources.Schemes;

	/// <summary>
	/// Defines access to the scheme-specific Color resources and provides a management mechanism for them.
	/// </summary>
	public static partial class SchemeManager
	{
		#region Brushes

		/// <summary>
		/// Defines the border brush for the window when not maximised on Windows 10 and 11.
		/// </summary>
		public static SchemeResourceKey Brush_MainWindowActiveTitleBarBorder
		{
			// Each key is built on first read, stored in its backing field and handed back on
			// every later read, so callers comparing keys by reference get the same object each
			// time. The getter never returns null: when the field is empty, the assignment
			// expression yields the newly built key. The null check and the store are separate
			// steps, so two threads reading a key for the first time at once may each build an
			// instance, and the last store is the one kept.
			get => _Brush_MainWindowActiveTitleBarBorder ?? (_Brush_MainWindowActiveTitleBarBorder = new SchemeResourceKey("MainWindowActiveTitleBarBorder", SchemeResourceKeyType.Brush));
		}

		/// <summary>
		/// Defines the brush used for the MenuPopup background.
		/// </summary>
		public static SchemeResourceKey Brush_MenuPopup
		{
			get => _Brush_MenuPopup ?? (_Brush_MenuPopup = new SchemeResourceKey("MenuPopup", SchemeResourceKeyType.Brush));
		}

		/// <summary>
		/// Defines the brush used for the MenuPopup border.
		/// </summary>
		public static SchemeResourceKey Brush_MenuPopupBorder
		{
			get => _Brush_MenuPopupBorder ?? (_Brush_MenuPopupBorder = new SchemeResourceKey("MenuPopupBorder", SchemeResourceKeyType.Brush));
		}

		/// <summary>
		/// Defines the brush used for the separators on the MenuPopup background.
		/// </summary>
		public static SchemeResourceKey Brush_MenuSeparator
		{
			get => _Brush_MenuSeparator ?? (_Brush_MenuSeparator = new SchemeResourceKey("MenuSeparator", SchemeResourceKeyType.Brush));
		}
		/// <summary>
		/// Defines the palette background brush.
		/// </summary>
		public static SchemeResourceKey Brush_Palette
		{
			get => _Brush_Palette ?? (_Brush_Palette = new SchemeResourceKey("Palette", SchemeResourceKeyType.Brush));
		}

		/// <summary>
		/// Defines the pane background brush.
		/// </summary>
		public static SchemeResourceKey Brush_Pane
		{
			get => _Brush_Pane ?? (_Brush_Pane = new SchemeResourceKey("Pane", SchemeResourceKeyType.Brush));
		}

		/// <summary>
		/// Defines the highlighted pane background brush.
		/// </summary>
		public static SchemeResourceKey Brush_PaneHighlight
		{
			get => _Brush_PaneHighlight ?? (_Brush_PaneHighlight = new SchemeResourceKey("PaneHighlight", SchemeResourceKeyType.Brush));
		}

		/// <summary>
		/// Defines the panel background brush. It is a separate key from Brush_Palette and
		/// Brush_Pane, so each one can take its own value in a scheme.
		/// </summary>
		public static SchemeResourceKey Brush_PanelBackground
		{
			get => _Brush_PanelBackground ?? (_Brush_PanelBackground = new SchemeResourceKey("PanelBackground", SchemeResourceKeyType.Brush));
		}

		/// <summary>
		/// Defines the background brush for a panel header. The header, footer and content keys are
		/// independent of Brush_PanelBackground, so a scheme can give each part its own value.
		/// </summary>
		public static SchemeResourceKey Brush_PanelHeaderBackground
		{
			get => _Brush_PanelHeaderBackground ?? (_Brush_PanelHeaderBackground = new SchemeResourceKey("PanelHeaderBackground", SchemeResourceKeyType.Brush));
		}

		/// <summary>
		/// Defines the background brush for a panel footer.
		/// </summary>
		public static SchemeResourceKey Brush_PanelFooterBackground
		{
			get => _Brush_PanelFooterBackground ?? (_Brush_PanelFooterBackground = new SchemeResourceKey("PanelFooterBackground", SchemeResourceKeyType.Brush));
		}

		/// <summary>
		/// Defines the background brush for a panel's content area.
		/// </summary>
		public static SchemeResourceKey Brush_PanelContentBackground
		{
			get => _Brush_PanelContentBackground ?? (_Brush_PanelContentBackground = new SchemeResourceKey("PanelContentBackground", SchemeResourceKeyType.Brush));
		}

		/// <summary>
		/// Defines the color used for the progress bars.
		/// </summary>
		public static SchemeResourceKey Brush_ProgressBarHighlight
		{
			get => _Brush_ProgressBarHighlight ?? (_Brush_ProgressBarHighlight = new SchemeResourceKey("ProgressBarHighlight", SchemeResourceKeyType.Brush));
		}

		/// <summary>
		/// Defines the brush used to mark separation between Effects IC and T&E sections
		/// </summary>
		public static SchemeResourceKey Brush_EffectsSeparator
		{
			get => _Brush_EffectsSeparator ?? (_Brush_EffectsSeparator = new SchemeResourceKey("EffectsSeparator", SchemeResourceKeyType.Brush));
		}

		/// <summary>
		/// Defines the brush used for the ExpanderHeaderBackground
		/// </summary>
		public static SchemeResourceKey Brush_ExpanderHeaderBackground
		{
			get => _Brush_ExpanderHeaderBackground ?? (_Brush_ExpanderHeaderBackground = new SchemeResourceKey("ExpanderHeaderBackground", SchemeResourceKeyType.Brush));
		}

		/// <summary>
		/// Defines the brush used for the export panel items background
		/// </summary>
		public static SchemeResourceKey Brush_ExportItemBackground
		{
			get => _Brush_ExportItemBackground ?? (_Brush_ExportItemBackground = new SchemeResourceKey("ExportItemBackground", SchemeResourceKeyType.Brush));
		}

		/// <summary>
		/// Defines the brush used for the export panel items border
		/// </summary>
		public static SchemeResourceKey Brush_ExportItemBorder
		{
			get => _Brush_ExportItemBorder ?? (_Brush_ExportItemBorder = new SchemeResourceKey("ExportItemBorder", SchemeResourceKeyType.Brush));
		}

		/// <summary>
		/// Defines the brush used for the export panel emphasis background
		/// </summary>
		public static SchemeResourceKey Brush_ExportFormatBackground
		{
			get => _Brush_ExportFormatBackground ?? (_Brush_ExportFormatBackground = new SchemeResourceKey("ExportFormatBackground", SchemeResourceKeyType.Brush));
		}

		/// <summary>
		/// Defines the brush used for the export panel emphasis border
		/// </summary>
		public static SchemeResourceKey Brush_ExportFormatBorder
		{
			get => _Brush_ExportFormatBorder ?? (_Brush_ExportFormatBorder = new SchemeResourceKey("ExportFormatBorder", SchemeResourceKeyType.Brush));
		}

		/// <summary>
		/// Defines the standard dark background for workspaces.
		/// </summary>
		public static SchemeResourceKey Brush_Recessed
		{
			// Defines the standard recessed background for workspaces. Brush_ToolbarRecessed is a
			// separate key, so toolbars with a recessed control can differ from this value.
			get => _Brush_Recessed ?? (_Brush_Recessed = new SchemeResourceKey("Recessed", SchemeResourceKeyType.Brush));
		}

		/// <summary>
		/// Marks the primary registration button colour. This is also used for highlight states in the header.
		/// </summary>
		public static SchemeResourceKey Brush_RegistrationPrimaryButtonColour
		{
			// The registration button and registration text keys use DocumentColorAsBrush rather
			// than Brush. The registration backgrounds, inner border and divider below use plain
			// Brush. The primary button key also serves the header highlight states, so its type
			// affects both places.
			get => _Brush_RegistrationPrimaryButtonColour ?? (_Brush_RegistrationPrimaryButtonColour = new SchemeResourceKey("RegistrationPrimaryButtonColour", SchemeResourceKeyType.DocumentColorAsBrush));
		}

		/// <summary>
		/// Marks the text colour to use when an element has the primary highlight colour children.
		/// </summary>
		public static SchemeResourceKey Brush_RegistrationPrimaryButtonHighlightTextColour
		{
			// Each button colour key is followed by its matching highlight text key, and both use
			// DocumentColorAsBrush, so a new button tier needs both keys with that same type.
			get => _Brush_RegistrationPrimaryButtonHighlightTextColour ?? (_Brush_RegistrationPrimaryButtonHighlightTextColour = new SchemeResourceKey("RegistrationPrimaryButtonHighlightTextColour", SchemeResourceKeyType.DocumentColorAsBrush));
		}

		/// <summary>
		/// Marks the secondary registration button colour.
		/// </summary>
		public static SchemeResourceKey Brush_RegistrationSecondaryButtonColour
		{
			get => _Brush_RegistrationSecondaryButtonColour ?? (_Brush_RegistrationSecondaryButtonColour = new SchemeResourceKey("RegistrationSecondaryButtonColour", SchemeResourceKeyType.DocumentColorAsBrush));
		}
		/// <summary>
		/// Marks the text colour to use when an element has the secondary highlight colour children.
		/// </summary>
		public static SchemeResourceKey Brush_RegistrationSecondaryButtonHighlightTextColour
		{
			get => _Brush_RegistrationSecondaryButtonHighlightTextColour ?? (_Brush_RegistrationSecondaryButtonHighlightTextColour = new SchemeResourceKey("RegistrationSecondaryButtonHighlightTextColour", SchemeResourceKeyType.DocumentColorAsBrush));
		}

		/// <summary>
		/// Marks the tertiary registration button colour.
		/// </summary>
		public static SchemeResourceKey Brush_RegistrationTertiaryButtonColour
		{
			get => _Brush_RegistrationTertiaryButtonColour ?? (_Brush_RegistrationTertiaryButtonColour = new SchemeResourceKey("RegistrationTertiaryButtonColour", SchemeResourceKeyType.DocumentColorAsBrush));
		}

		/// <summary>
		/// Marks the text colour to use when an element has the tertiary highlight colour children.
		/// </summary>
		public static SchemeResourceKey Brush_RegistrationTertiaryButtonHighlightTextColour
		{
			get => _Brush_RegistrationTertiaryButtonHighlightTextColour ?? (_Brush_RegistrationTertiaryButtonHighlightTextColour = new SchemeResourceKey("RegistrationTertiaryButtonHighlightTextColour", SchemeResourceKeyType.DocumentColorAsBrush));
		}

		/// <summary>
		/// Marks an uncoloured button.
		/// </summary>
		public static SchemeResourceKey Brush_RegistrationDisabledButtonColour
		{
			// The disabled button key and its text key follow the same DocumentColorAsBrush type
			// as the coloured buttons above them.
			get => _Brush_RegistrationDisabledButtonColour ?? (_Brush_RegistrationDisabledButtonColour = new SchemeResourceKey("RegistrationDisabledButtonColour", SchemeResourceKeyType.DocumentColorAsBrush));
		}

		/// <summary>
		/// Marks the text of an uncoloured button.
		/// </summary>
		public static SchemeResourceKey Brush_RegistrationDisabledButtonTextColour
		{
			get => _Brush_RegistrationDisabledButtonTextColour ?? (_Brush_RegistrationDisabledButtonTextColour = new SchemeResourceKey("RegistrationDisabledButtonTextColour", SchemeResourceKeyType.DocumentColorAsBrush));
		}

		/// <summary>
		/// Marks a background to match the primary button.
		/// </summary>
		public static SchemeResourceKey Brush_RegistrationPrimaryBackground
		{
			// The registration background keys switch back to plain Brush, unlike the button keys
			// just above.
			get => _Brush_RegistrationPrimaryBackground ?? (_Brush_RegistrationPrimaryBackground = new SchemeResourceKey("RegistrationPrimaryBackground", SchemeResourceKeyType.Brush));
		}

		/// <summary>
		/// Marks a background to match the secondary button.
		/// </summary>
		public static SchemeResourceKey Brush_RegistrationSecondaryBackground
		{
			get => _Brush_RegistrationSecondaryBackground ?? (_Brush_RegistrationSecondaryBackground = new SchemeResourceKey("RegistrationSecondaryBackground", SchemeResourceKeyType.Brush));
		}

		/// <summary>
		/// Marks a background to match the input controls.
		/// </summary>
		public static SchemeResourceKey Brush_RegistrationInnerBackground
		{
			get => _Brush_RegistrationInnerBackground ?? (_Brush_RegistrationInnerBackground = new SchemeResourceKey("RegistrationInnerBackground", SchemeResourceKeyType.Brush));
		}

		/// <summary>
		/// Marks a border to match the input controls.
		/// </summary>
		public static SchemeResourceKey Brush_RegistrationInnerBorder
		{
			get => _Brush_RegistrationInnerBorder ?? (_Brush_RegistrationInnerBorder = new SchemeResourceKey("RegistrationInnerBorder", SchemeResourceKeyType.Brush));
		}

		/// <summary>
		/// Marks the registration screen primary text colour.
		/// </summary>
		public static SchemeResourceKey Brush_RegistrationPrimaryText
		{
			// The registration text keys, link text included, use DocumentColorAsBrush like the
			// button keys, not Brush like the backgrounds around them.
			get => _Brush_RegistrationPrimaryText ?? (_Brush_RegistrationPrimaryText = new SchemeResourceKey("RegistrationPrimaryText", SchemeResourceKeyType.DocumentColorAsBrush));
		}

		/// <summary>
		/// Marks the registration screen secondary text colour.
		/// </summary>
		public static SchemeResourceKey Brush_RegistrationSecondaryText
		{
			get => _Brush_RegistrationSecondaryText ?? (_Brush_RegistrationSecondaryText = new SchemeResourceKey("RegistrationSecondaryText", SchemeResourceKeyType.DocumentColorAsBrush));
		}

		/// <summary>
		/// Marks the registration screen tertiary (or subtitle) text colour.
		/// </summary>
		public static SchemeResourceKey Brush_RegistrationTertiaryText
		{
			get => _Brush_RegistrationTertiaryText ?? (_Brush_RegistrationTertiaryText = new SchemeResourceKey("RegistrationTertiaryText", SchemeResourceKeyType.DocumentColorAsBrush));
		}

		/// <summary>
		/// Marks the registration screen link text colour.
		/// </summary>
		public static SchemeResourceKey Brush_RegistrationLinkText
		{
			get => _Brush_RegistrationLinkText ?? (_Brush_RegistrationLinkText = new SchemeResourceKey("RegistrationLinkText", SchemeResourceKeyType.DocumentColorAsBrush));
		}

		/// <summary>
		/// Marks the registration divider colour (between button and footer).
		/// </summary>
		public static SchemeResourceKey Brush_RegistrationDivider
		{
			// The divider between button and footer uses plain Brush, in line with the
			// registration backgrounds and the inner border.
			get => _Brush_RegistrationDivider ?? (_Brush_RegistrationDivider = new SchemeResourceKey("RegistrationDivider", SchemeResourceKeyType.Brush));
		}

		/// <summary>
		/// Defines the scrollbar background brush.
		/// </summary>
		public static SchemeResourceKey Brush_ScrollbarBackground
		{
			get => _Brush_ScrollbarBackground ?? (_Brush_ScrollbarBackground = new SchemeResourceKey("ScrollbarBackground", SchemeResourceKeyType.Brush));
		}

		/// <summary>
		/// Defines the foreground brush used by the scrollbar thumb, up-arrow and down-arrow.
		/// </summary>
		public static SchemeResourceKey Brush_ScrollbarForeground
		{
			get => _Brush_ScrollbarForeground ?? (_Brush_ScrollbarForeground = new SchemeResourceKey("ScrollbarForeground", SchemeResourceKeyType.Brush));
		}

		/// <summary>
		/// Defines the mouse over brush used by the scrollbar thumb, up-arrow and down-arrow.
		/// </summary>
		public static SchemeResourceKey Brush_ScrollbarMouseOver
		{
			get => _Brush_ScrollbarMouseOver ?? (_Brush_ScrollbarMouseOver = new SchemeResourceKey("ScrollbarMouseOver", SchemeResourceKeyType.Brush));
		}

		/// <summary>
		/// Defines the pressed brush used by the scrollbar thumb, up-arrow and down-arrow.
		/// </summary>
		public static SchemeResourceKey Brush_ScrollbarPressed
		{
			get => _Brush_ScrollbarPressed ?? (_Brush_ScrollbarPressed = new SchemeResourceKey("ScrollbarPressed", SchemeResourceKeyType.Brush));
		}

		/// <summary>
		/// Defines the color of the border which surrounds the drop down combobox in combination with a scroll bar.
		/// </summary>
		public static SchemeResourceKey Brush_ScrollBarComboBoxBorder
		{
			// Defines the border of the drop-down combo box when it is paired with a scroll bar.
			// It has its own key and does not reuse Brush_ControlBorder.
			get => _Brush_ScrollBarComboBoxBorder ?? (_Brush_ScrollBarComboBoxBorder = new SchemeResourceKey("ScrollBarComboBoxBorder", SchemeResourceKeyType.Brush));
		}

		/// <summary>
		/// Defines the color used to mark the border of a stepper control (e.g. "New Width" and "New Height")
		/// </summary>
		public static SchemeResourceKey Brush_StepperControlBorder
		{
			get => _Brush_StepperControlBorder ?? (_Brush_StepperControlBorder = new SchemeResourceKey("StepperControlBorder", SchemeResourceKeyType.Brush));
		}

		/// <summary>
		/// Defines a brush used for the background of the studio
		/// </summary>
		public static SchemeResourceKey Brush_StudioBackground
		{
			get => _Brush_StudioBackground ?? (_Brush_StudioBackground = new SchemeResourceKey("StudioBackground", SchemeResourceKeyType.Brush));
		}

		/// <summary>
		/// Defines the brush used for the border around grid-based item view controls (like the brushes panel).
		/// </summary>
		public static SchemeResourceKey Brush_SwatchCellBorder
		{
			get => _Brush_SwatchCellBorder ?? (_Brush_SwatchCellBorder = new SchemeResourceKey("SwatchCellBorder", SchemeResourceKeyType.Brush));
		}

		/// <summary>
		/// Defines the brush used for the border around a selected cell of grid-based item view controls (like the brushes panel).
		/// </summary>
		public static SchemeResourceKey Brush_SwatchCellSelectionBorder
		{
			// Defines the border for the selected cell in grid-based item views. It is a separate
			// key from Brush_SwatchCellBorder, so the selected cell can be drawn apart from the
			// others.
			get => _Brush_SwatchCellSelectionBorder ?? (_Brush_SwatchCellSelectionBorder = new SchemeResourceKey("SwatchCellSelectionBorder", SchemeResourceKeyType.Brush));
		}

		/// <summary>
		/// Defines the color of the border around controls.
		/// </summary>
		public static SchemeResourceKey Brush_ControlBorder
		{
			get => _Brush_ControlBorder ?? (_Brush_ControlBorder = new SchemeResourceKey("ControlBorder", SchemeResourceKeyType.Brush));
		}

		/// <summary>
		/// Defines the background gradient color for a TabItem with the mouse over.
		/// </summary>
		public static SchemeResourceKey Brush_TabItemMouseOverBackgroundGradient
		{
			get => _Brush_TabItemMouseOverBackgroundGradient ?? (_Brush_TabItemMouseOverBackgroundGradient = new SchemeResourceKey("TabItemMouseOverBackgroundGradient", SchemeResourceKeyType.Brush));
		}

		/// <summary>
		/// Defines the border color for a TabItem with the mouse over.
		/// </summary>
		public static SchemeResourceKey Brush_TabItemMouseOverBorder
		{
			get => _Brush_TabItemMouseOverBorder ?? (_Brush_TabItemMouseOverBorder = new SchemeResourceKey("TabItemMouseOverBorder", SchemeResourceKeyType.Brush));
		}

		/// <summary>
		/// Defines the color of a selected tab in a tab control.
		/// </summary>
		[Obsolete("This is unused and can safely be removed. Use the document specific colour.")]
		public static SchemeResourceKey Brush_TabItemSelectedTab
		{
			get => _Brush_TabItemSelectedTab ?? (_Brush_TabItemSelectedTab = new SchemeResourceKey("TabItemSelectedTab", SchemeResourceKeyType.Brush));
		}

		/// <summary>
		/// Defines the color of a selected tab in a document tab control.
		/// </summary>
		public static SchemeResourceKey Brush_DocumentTabItemSelectedTab
		{
			// Defines the selected tab colour for document tab controls. It has its own key,
			// "DocumentTabItemSelectedTab", and does not share a name with
			// Brush_TabItemSelectedTab.
			get => _Brush_DocumentTabItemSelectedTab ?? (_Brush_DocumentTabItemSelectedTab = new SchemeResourceKey("DocumentTabItemSelectedTab", SchemeResourceKeyType.Brush));
		}

		/// <summary>
		/// Defines the background color of Toolbar with a recessed control.
		/// </summary>
		public static SchemeResourceKey Brush_ToolbarRecessed
		{
			get => _Brush_ToolbarRecessed ?? (_Brush_ToolbarRecessed = new SchemeResourceKey("ToolbarRecessed", SchemeResourceKeyType.Brush));
		}

		/// <summary>
		/// This is a scheme key named "White", not a fixed Brush instance. The brush it stands for
		/// comes from the scheme entry with that name.
		/// </summary>
		public static SchemeResourceKey Brush_White
		{
			get => _Brush_White ?? (_Brush_White = new SchemeResourceKey("White", SchemeResourceKeyType.Brush));
		}

		/// <summary>
		/// Defines the border brush for the overall window background
		/// </summary>
		public static SchemeResourceKey Brush_WindowBorder
		{
			// Defines the brush for the overall window border. Code that needs a Color rather than
			// a Brush for this border reads Color_WindowBorder, which has the same name and a
			// different key type.
			get => _Brush_WindowBorder ?? (_Brush_WindowBorder = new SchemeResourceKey("WindowBorder", SchemeResourceKeyType.Brush));
		}

		/// <summary>
		/// Defines the color border of the overall window background
		/// </summary>
		public static SchemeResourceKey Color_WindowBorder
		{
			// Color_WindowBorder uses the same name, "WindowBorder", as Brush_WindowBorder above.
			// Only the key type, Color versus Brush, sets the two keys apart. Renaming just one of
			// them gives the two keys different names.
			get => _Color_WindowBorder ?? (_Color_WindowBorder = new SchemeResourceKey("WindowBorder", SchemeResourceKeyType.Color));
		}

		/// <summary>
		/// Defines an overlay brush to highlight thumbnails in a document manager
		/// </summary>
		[Obsolete("This is unused and can safely be removed.")]
		public static SchemeResourceKey Brush_LayerThumbnailBorder
		{
			get => _Brush_LayerThumbnailBorder ?? (_Brush_LayerThumbnailBorder = new SchemeResourceKey("LayerThumbnailBorder", SchemeResourceKeyType.Brush));
		}

		/// <summary>
		/// Defines an overlay brush to highlight thumbnails in a document manager
		/// </summary>
		[Obsolete("This is unused and can safely be removed.")]
		public static SchemeResourceKey Brush_LayerThumbnailSelectedBorder
		{
			get => _Brush_LayerThumbnailSelectedBorder ?? (_Brush_LayerThumbnailSelectedBorder = new SchemeResourceKey("LayerThumbnailSelectedBorder", SchemeResourceKeyType.Brush));
		}

		/// <summary>
		/// Defines the highlight brush used by the range slider.
		/// </summary>
		public static SchemeResourceKey Brush_RangeSliderHighlight
		{
			get => _Brush_RangeSliderHighlight ?? (_Brush_RangeSliderHighlight = new SchemeResourceKey("RangeSliderHighlight", SchemeResourceKeyType.Brush));
		}
		#endregion
	}
}
