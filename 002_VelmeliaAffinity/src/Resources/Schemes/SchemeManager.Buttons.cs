using Velmelia.Interop.Persona.Resources;
using Velmelia.Interop.Persona.Resources.Schemes;

namespace Velmelia.Affinity.Resources.Schemes
{
	public static partial class SchemeManager
	{
		/// <summary>
		/// Resource Key for tool bar bottom border
		/// </summary>
		public static SchemeResourceKey Brush_ToolBarBottomBorder
		{
			get
			{
				// The key is built on the first read only. The assignment expression yields the
				// new key, so the first caller and every later caller get the same instance. The
				// name passed is the property name without its Brush_ prefix, and every property
				// below follows the same pattern.
				return _Brush_ToolBarBottomBorder ?? (_Brush_ToolBarBottomBorder = new SchemeResourceKey("ToolBarBottomBorder", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// Resource Key for button hover background
		/// </summary>
		public static SchemeResourceKey Brush_ToolBarButton_HoverBackground
		{
			get
			{
				// The name keeps the underscore after ToolBarButton, so
				// "ToolBarButton_HoverBackground" is a separate name from any "ToolBarButton..."
				// spelled without it.
				return _Brush_ToolBarButton_HoverBackground ?? (_Brush_ToolBarButton_HoverBackground = new SchemeResourceKey("ToolBarButton_HoverBackground", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// Resource Key for button pressed background
		/// </summary>
		public static SchemeResourceKey Brush_ToolBarButton_PressedBackground
		{
			get
			{
				return _Brush_ToolBarButton_PressedBackground ?? (_Brush_ToolBarButton_PressedBackground = new SchemeResourceKey("ToolBarButton_PressedBackground", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// Resource Key for button selected background
		/// </summary>
		public static SchemeResourceKey Brush_ToolBarButton_SelectedBackground
		{
			get
			{
				return _Brush_ToolBarButton_SelectedBackground ?? (_Brush_ToolBarButton_SelectedBackground = new SchemeResourceKey("ToolBarButton_SelectedBackground", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// Resource Key for button pressed border
		/// </summary>
		public static SchemeResourceKey Brush_ToolBarButton_PressedBorder
		{
			get
			{
				return _Brush_ToolBarButton_PressedBorder ?? (_Brush_ToolBarButton_PressedBorder = new SchemeResourceKey("ToolBarButton_PressedBorder", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// Resource Key for button selected border
		/// </summary>
		public static SchemeResourceKey Brush_ToolBarButton_SelectedBorder
		{
			get
			{
				return _Brush_ToolBarButton_SelectedBorder ?? (_Brush_ToolBarButton_SelectedBorder = new SchemeResourceKey("ToolBarButton_SelectedBorder", SchemeResourceKeyType.Immutable));
			}
		}


		/// <summary>
		/// Resource Key for Button Default Background
		/// </summary>
		public static SchemeResourceKey Brush_ButtonDefault
		{
			get
			{
				// "ButtonDefault" names the default button background; its text colour is the
				// separate ButtonDefaultText key.
				return _Brush_ButtonDefault ?? (_Brush_ButtonDefault = new SchemeResourceKey("ButtonDefault", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// This is the button foreground key, and it is Immutable like most button brushes.
		/// </summary>
		public static SchemeResourceKey Brush_ButtonForeground
		{
			get
			{
				// The pressed state has its own foreground key, ButtonPressedForeground, separate
				// from this one.
				return _Brush_ButtonForeground ?? (_Brush_ButtonForeground = new SchemeResourceKey("ButtonForeground", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// Resource Key for Button Mouse Over
		/// </summary>
		public static SchemeResourceKey Brush_ButtonMouseOver
		{
			get
			{
				return _Brush_ButtonMouseOver ?? (_Brush_ButtonMouseOver = new SchemeResourceKey("ButtonMouseOver", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// This is the button foreground used while pressed, kept apart from ButtonForeground so
		/// the pressed text can be styled on its own.
		/// </summary>
		public static SchemeResourceKey Brush_ButtonPressedForeground
		{
			get
			{
				return _Brush_ButtonPressedForeground ?? (_Brush_ButtonPressedForeground = new SchemeResourceKey("ButtonPressedForeground", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// Resource Key for Button Top Highlight
		/// </summary>
		public static SchemeResourceKey Brush_ButtonTopHighlight
		{
			get
			{
				return _Brush_ButtonTopHighlight ?? (_Brush_ButtonTopHighlight = new SchemeResourceKey("ButtonTopHighlight", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// Resource Key for "Default" Button Text
		/// </summary>
		public static SchemeResourceKey Brush_ButtonDefaultText
		{
			get
			{
				// This is the only Button key in this list created as Mutable; the default button
				// background and all other button brushes stay Immutable.
				return _Brush_ButtonDefaultText ?? (_Brush_ButtonDefaultText = new SchemeResourceKey("ButtonDefaultText", SchemeResourceKeyType.Mutable));
			}
		}

		/// <summary>
		/// This is the general button background key, separate from ButtonDefault,
		/// ButtonPressedBackground and ButtonDisabledBackground.
		/// </summary>
		public static SchemeResourceKey Brush_ButtonBackground
		{
			get
			{
				return _Brush_ButtonBackground ?? (_Brush_ButtonBackground = new SchemeResourceKey("ButtonBackground", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// This is the general button border key; the pressed and disabled states each have their
		/// own border key.
		/// </summary>
		public static SchemeResourceKey Brush_ButtonBorder
		{
			get
			{
				return _Brush_ButtonBorder ?? (_Brush_ButtonBorder = new SchemeResourceKey("ButtonBorder", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// Resource Key for pressed button background color
		/// </summary>
		public static SchemeResourceKey Brush_ButtonPressedBackground
		{
			get
			{
				return _Brush_ButtonPressedBackground ?? (_Brush_ButtonPressedBackground = new SchemeResourceKey("ButtonPressedBackground", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// Border brush that surrounds the pressed button
		/// </summary>
		public static SchemeResourceKey Brush_ButtonPressedBorder
		{
			get
			{
				return _Brush_ButtonPressedBorder ?? (_Brush_ButtonPressedBorder = new SchemeResourceKey("ButtonPressedBorder", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// Border brush that surrounds a tool tray button when it is pressed
		/// </summary>
		public static SchemeResourceKey Brush_ToolTrayButtonPressedBorder
		{
			get
			{
				// Tool tray buttons use their own pressed border name rather than
				// ButtonPressedBorder.
				return _Brush_ToolTrayButtonPressedBorder ?? (_Brush_ToolTrayButtonPressedBorder = new SchemeResourceKey("ToolTrayButtonPressedBorder", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// Border brush that surrounds a tool tray button when it is checked
		/// </summary>
		public static SchemeResourceKey Brush_ToolTrayButtonCheckedBorder
		{
			get
			{
				// The checked border is kept separate from the pressed border, so the two states
				// can differ.
				return _Brush_ToolTrayButtonCheckedBorder ?? (_Brush_ToolTrayButtonCheckedBorder = new SchemeResourceKey("ToolTrayButtonCheckedBorder", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// Border brush that surrounds a persona button when it is pressed
		/// </summary>
		public static SchemeResourceKey Brush_ToolBarPersonaButton_PressedBorder
		{
			get
			{
				// Persona buttons on the tool bar use their own pressed border name rather than
				// ToolBarButton_PressedBorder.
				return _Brush_ToolBarPersonaButton_PressedBorder ?? (_Brush_ToolBarPersonaButton_PressedBorder = new SchemeResourceKey("ToolBarPersonaButton_PressedBorder", SchemeResourceKeyType.Immutable));
			}
		}



		/// <summary>
		/// This is the selected-tool brush key, and it is Immutable.
		/// </summary>
		public static SchemeResourceKey Brush_ToolSelected
		{
			get
			{
				return _Brush_ToolSelected ?? (_Brush_ToolSelected = new SchemeResourceKey("ToolSelected", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// Resource Key for colour for tool mouse over.
		/// </summary>
		public static SchemeResourceKey Brush_ToolHover
		{
			get
			{
				return _Brush_ToolHover ?? (_Brush_ToolHover = new SchemeResourceKey("ToolHover", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// This is the tool asset brush key, and it is Immutable.
		/// </summary>
		public static SchemeResourceKey Brush_ToolAsset
		{
			get
			{
				return _Brush_ToolAsset ?? (_Brush_ToolAsset = new SchemeResourceKey("ToolAsset", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// This is the selected-tab brush key, and it is Immutable.
		/// </summary>
		public static SchemeResourceKey Brush_TabSelection
		{
			get
			{
				return _Brush_TabSelection ?? (_Brush_TabSelection = new SchemeResourceKey("TabSelection", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// This is the normal-tab brush key; document tabs use DocumentTabNormal instead.
		/// </summary>
		public static SchemeResourceKey Brush_TabNormal
		{
			get
			{
				return _Brush_TabNormal ?? (_Brush_TabNormal = new SchemeResourceKey("TabNormal", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// Document Tab background color
		/// </summary>
		public static SchemeResourceKey Brush_DocumentTabNormal
		{
			get
			{
				// Document tabs have their own normal background name, distinct from TabNormal.
				return _Brush_DocumentTabNormal ?? (_Brush_DocumentTabNormal = new SchemeResourceKey("DocumentTabNormal", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// Resource Key for Button Disabled Foreground color
		/// </summary>
		public static SchemeResourceKey Brush_ButtonDisabledForeground
		{
			get
			{
				return _Brush_ButtonDisabledForeground ?? (_Brush_ButtonDisabledForeground = new SchemeResourceKey("ButtonDisabledForeground", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// Resource Key for Button Disabled Background color
		/// </summary>
		public static SchemeResourceKey Brush_ButtonDisabledBackground
		{
			get
			{
				// The disabled state has separate foreground, background and border keys, all
				// Immutable.
				return _Brush_ButtonDisabledBackground ?? (_Brush_ButtonDisabledBackground = new SchemeResourceKey("ButtonDisabledBackground", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// Resource Key for Button Disabled Border color
		/// </summary>
		public static SchemeResourceKey Brush_ButtonDisabledBorder
		{
			get
			{
				return _Brush_ButtonDisabledBorder ?? (_Brush_ButtonDisabledBorder = new SchemeResourceKey("ButtonDisabledBorder", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// Resource Key for Persona Bar Active Foreground
		/// </summary>
		public static SchemeResourceKey Brush_PersonaBarActiveForeground
		{
			get
			{
				// Both persona bar foregrounds are Mutable, while the persona button pressed and
				// checked borders are Immutable.
				return _Brush_PersonaBarActiveForeground ?? (_Brush_PersonaBarActiveForeground = new SchemeResourceKey("PersonaBarActiveForeground", SchemeResourceKeyType.Mutable));
			}
		}

		/// <summary>
		/// Resource Key for Persona Bar Inactive Foreground
		/// </summary>
		public static SchemeResourceKey Brush_PersonaBarInactiveForeground
		{
			get
			{
				// This has the same Mutable kind as the active foreground, so both states of the
				// persona bar text are marked adjustable.
				return _Brush_PersonaBarInactiveForeground ?? (_Brush_PersonaBarInactiveForeground = new SchemeResourceKey("PersonaBarInactiveForeground", SchemeResourceKeyType.Mutable));
			}
		}

		/// <summary>
		/// Resource Key for Panel Separator color
		/// </summary>
		public static SchemeResourceKey Brush_PanelSeparator
		{
			get
			{
				return _Brush_PanelSeparator ?? (_Brush_PanelSeparator = new SchemeResourceKey("PanelSeparator", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// Resource Key for Category Header color
		/// </summary>
		public static SchemeResourceKey Brush_CategoryHeaderBackground
		{
			get
			{
				// The header and body of a category use two different names,
				// CategoryHeaderBackground and CategoryBackground.
				return _Brush_CategoryHeaderBackground ?? (_Brush_CategoryHeaderBackground = new SchemeResourceKey("CategoryHeaderBackground", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// Resource Key for Category color
		/// </summary>
		public static SchemeResourceKey Brush_CategoryBackground
		{
			get
			{
				return _Brush_CategoryBackground ?? (_Brush_CategoryBackground = new SchemeResourceKey("CategoryBackground", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// Resource Key for Theme colour - a colour that should have a pleasant contrast with any other normal UI colour
		/// </summary>
		public static SchemeResourceKey Brush_ThemeBackground
		{
			get
			{
				// This is Immutable even though the summary describes it as a contrast colour for
				// the rest of the interface.
				return _Brush_ThemeBackground ?? (_Brush_ThemeBackground = new SchemeResourceKey("ThemeBackground", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// Resource Key for Application
		/// </summary>
		public static SchemeResourceKey Brush_Application
		{
			get
			{
				// Application is one of seven Mutable keys here, along with ButtonDefaultText,
				// both persona bar foregrounds, the two check mark toggle foregrounds and
				// ListBoxForeground. Every other key is Immutable.
				return _Brush_Application ?? (_Brush_Application = new SchemeResourceKey("Application", SchemeResourceKeyType.Mutable));
			}
		}

		/// <summary>
		/// Resource Key for persona checked/selected border color
		/// </summary>
		public static SchemeResourceKey Brush_ToolBarPersonaButton_CheckedBorder
		{
			get
			{
				return _Brush_ToolBarPersonaButton_CheckedBorder ?? (_Brush_ToolBarPersonaButton_CheckedBorder = new SchemeResourceKey("ToolBarPersonaButton_CheckedBorder", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// Resource Key for check mark background color
		/// </summary>
		public static SchemeResourceKey Brush_CheckMarkBackground
		{
			get
			{
				return _Brush_CheckMarkBackground ?? (_Brush_CheckMarkBackground = new SchemeResourceKey("CheckMarkBackground", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// Resource Key for check mark toggle button background color
		/// </summary>
		public static SchemeResourceKey Brush_CheckMarkToggleButtonBackground
		{
			get
			{
				return _Brush_CheckMarkToggleButtonBackground ?? (_Brush_CheckMarkToggleButtonBackground = new SchemeResourceKey("CheckMarkToggleButtonBackground", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// Resource Key for check mark toggle button foreground color
		/// </summary>
		public static SchemeResourceKey Brush_CheckMarkToggleButtonForeground
		{
			get
			{
				// This is Mutable, while the mouse-over foreground of the same toggle button is
				// Immutable, so the two kinds are mixed within one control.
				return _Brush_CheckMarkToggleButtonForeground ?? (_Brush_CheckMarkToggleButtonForeground = new SchemeResourceKey("CheckMarkToggleButtonForeground", SchemeResourceKeyType.Mutable));
			}
		}

		/// <summary>
		/// Resource Key for check mark layer toggle button foreground color
		/// </summary>
		public static SchemeResourceKey Brush_CheckMarkLayerToggleButtonForeground
		{
			get
			{
				// The layer toggle foreground is Mutable like the plain toggle foreground, and it
				// uses its own name, so the two can be given different brushes.
				return _Brush_CheckMarkLayerToggleButtonForeground ?? (_Brush_CheckMarkLayerToggleButtonForeground = new SchemeResourceKey("CheckMarkLayerToggleButtonForeground", SchemeResourceKeyType.Mutable));
			}
		}

		/// <summary>
		/// Resource Key for check mark toggle button background color when checked
		/// </summary>
		public static SchemeResourceKey Brush_CheckMarkToggleButtonBackgroundChecked
		{
			get
			{
				// The checked background is a separate key from CheckMarkToggleButtonBackground.
				return _Brush_CheckMarkToggleButtonBackgroundChecked ?? (_Brush_CheckMarkToggleButtonBackgroundChecked = new SchemeResourceKey("CheckMarkToggleButtonBackgroundChecked", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// Resource Key for check mark toggle button border color
		/// </summary>
		public static SchemeResourceKey Brush_CheckMarkToggleButtonDefaultBorder
		{
			get
			{
				return _Brush_CheckMarkToggleButtonDefaultBorder ?? (_Brush_CheckMarkToggleButtonDefaultBorder = new SchemeResourceKey("CheckMarkToggleButtonDefaultBorder", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// Resource Key for check mark toggle button border color when checked
		/// </summary>
		public static SchemeResourceKey Brush_CheckMarkToggleButtonDefaultBorderChecked
		{
			get
			{
				// The checked border is a separate key from CheckMarkToggleButtonDefaultBorder;
				// the mouse-over and disabled borders follow below.
				return _Brush_CheckMarkToggleButtonDefaultBorderChecked ?? (_Brush_CheckMarkToggleButtonDefaultBorderChecked = new SchemeResourceKey("CheckMarkToggleButtonDefaultBorderChecked", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// Resource Key for check mark toggle button border color when mouse is over (hovering)
		/// </summary>
		public static SchemeResourceKey Brush_CheckMarkToggleButtonMouseOverBorder
		{
			get
			{
				return _Brush_CheckMarkToggleButtonMouseOverBorder ?? (_Brush_CheckMarkToggleButtonMouseOverBorder = new SchemeResourceKey("CheckMarkToggleButtonMouseOverBorder", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// Resource Key for check mark toggle button foreground color when mouse is over (hovering)
		/// </summary>
		public static SchemeResourceKey Brush_CheckMarkToggleButtonMouseOverForeground
		{
			get
			{
				// This is Immutable, unlike the plain toggle foreground, which is Mutable.
				return _Brush_CheckMarkToggleButtonMouseOverForeground ?? (_Brush_CheckMarkToggleButtonMouseOverForeground = new SchemeResourceKey("CheckMarkToggleButtonMouseOverForeground", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// Resource Key for check mark toggle button border color when disabled
		/// </summary>
		public static SchemeResourceKey Brush_CheckMarkToggleButtonDisabledBorder
		{
			get
			{
				return _Brush_CheckMarkToggleButtonDisabledBorder ?? (_Brush_CheckMarkToggleButtonDisabledBorder = new SchemeResourceKey("CheckMarkToggleButtonDisabledBorder", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// Resource Key for colour slider inner border color
		/// </summary>
		public static SchemeResourceKey Brush_ColourSliderInnerBorder
		{
			get
			{
				return _Brush_ColourSliderInnerBorder ?? (_Brush_ColourSliderInnerBorder = new SchemeResourceKey("ColourSliderInnerBorder", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// Resource Key for colour slider drop shadow color
		/// </summary>
		public static SchemeResourceKey Brush_ColourSliderDropShadow
		{
			get
			{
				return _Brush_ColourSliderDropShadow ?? (_Brush_ColourSliderDropShadow = new SchemeResourceKey("ColourSliderDropShadow", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// Resource Key for list box foreground color
		/// </summary>
		public static SchemeResourceKey Brush_ListBoxForeground
		{
			get
			{
				// This is Mutable, while the matching combo box foreground is Immutable.
				return _Brush_ListBoxForeground ?? (_Brush_ListBoxForeground = new SchemeResourceKey("ListBoxForeground", SchemeResourceKeyType.Mutable));
			}
		}

		/// <summary>
		/// Resource Key for list box background color
		/// </summary>
		public static SchemeResourceKey Brush_ListBoxBackground
		{
			get
			{
				return _Brush_ListBoxBackground ?? (_Brush_ListBoxBackground = new SchemeResourceKey("ListBoxBackground", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// Resource Key for list box border color
		/// </summary>
		public static SchemeResourceKey Brush_ListBoxBorder
		{
			get
			{
				return _Brush_ListBoxBorder ?? (_Brush_ListBoxBorder = new SchemeResourceKey("ListBoxBorder", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// Resource Key for light list box border color
		/// </summary>
		public static SchemeResourceKey Brush_LightListBoxBorder
		{
			get
			{
				// The light list box border is separate from ListBoxBorder, so the two can be
				// styled differently.
				return _Brush_LightListBoxBorder ?? (_Brush_LightListBoxBorder = new SchemeResourceKey("LightListBoxBorder", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// Resource Key for combo box foreground color
		/// </summary>
		public static SchemeResourceKey Brush_ComboBoxForeground
		{
			get
			{
				// This is Immutable, whereas ListBoxForeground is Mutable.
				return _Brush_ComboBoxForeground ?? (_Brush_ComboBoxForeground = new SchemeResourceKey("ComboBoxForeground", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// Resource Key for combo box background color
		/// </summary>
		public static SchemeResourceKey Brush_ComboBoxBackground
		{
			get
			{
				return _Brush_ComboBoxBackground ?? (_Brush_ComboBoxBackground = new SchemeResourceKey("ComboBoxBackground", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// Resource Key for combo box editable background color
		/// </summary>
		public static SchemeResourceKey Brush_ComboBoxEditableBackground
		{
			get
			{
				// The editable combo box background is a separate key from ComboBoxBackground.
				return _Brush_ComboBoxEditableBackground ?? (_Brush_ComboBoxEditableBackground = new SchemeResourceKey("ComboBoxEditableBackground", SchemeResourceKeyType.Immutable));
			}
		}

		/// <summary>
		/// Resource Key for combo box border color
		/// </summary>
		public static SchemeResourceKey Brush_ComboBoxBorder
		{
			get
			{
				return _Brush_ComboBoxBorder ?? (_Brush_ComboBoxBorder = new SchemeResourceKey("ComboBoxBorder", SchemeResourceKeyType.Immutable));
			}
		}
	}
}
