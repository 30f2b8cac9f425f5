namespace Velmelia.Affinity.Resources.Schemes
{
	/// <summary>
	/// Encapsulates the most commonly used keys for resources this assembly's scheme file supports.
	/// </summary>
	public static partial class SchemeManager
	{
		#region Resource Keys

		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by ComboBoxBorderInnerShadow.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_ComboBoxBorderInnerShadow => _Brush_ComboBoxBorderInnerShadow ?? (_Brush_ComboBoxBorderInnerShadow = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("ComboBoxBorderInnerShadow", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by ComboBoxMouseOverBorder.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_ComboBoxMouseOverBorder => _Brush_ComboBoxMouseOverBorder ?? (_Brush_ComboBoxMouseOverBorder = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("ComboBoxMouseOverBorder", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by ComboBoxDisabledForeground.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_ComboBoxDisabledForeground => _Brush_ComboBoxDisabledForeground ?? (_Brush_ComboBoxDisabledForeground = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("ComboBoxDisabledForeground", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by ComboBoxDisabledBackground.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_ComboBoxDisabledBackground => _Brush_ComboBoxDisabledBackground ?? (_Brush_ComboBoxDisabledBackground = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("ComboBoxDisabledBackground", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by ComboBoxDisabledBorder.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_ComboBoxDisabledBorder => _Brush_ComboBoxDisabledBorder ?? (_Brush_ComboBoxDisabledBorder = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("ComboBoxDisabledBorder", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by ComboBoxButtonBackground.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_ComboBoxButtonBackground => _Brush_ComboBoxButtonBackground ?? (_Brush_ComboBoxButtonBackground = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("ComboBoxButtonBackground", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by ComboBoxButtonBorder.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_ComboBoxButtonBorder => _Brush_ComboBoxButtonBorder ?? (_Brush_ComboBoxButtonBorder = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("ComboBoxButtonBorder", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by ComboBoxButtonMouseDownBorder.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_ComboBoxButtonMouseDownBorder => _Brush_ComboBoxButtonMouseDownBorder ?? (_Brush_ComboBoxButtonMouseDownBorder = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("ComboBoxButtonMouseDownBorder", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by ComboBoxButtonMouseDownBackground.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_ComboBoxButtonMouseDownBackground => _Brush_ComboBoxButtonMouseDownBackground ?? (_Brush_ComboBoxButtonMouseDownBackground = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("ComboBoxButtonMouseDownBackground", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by ComboBoxPopupBorder.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_ComboBoxPopupBorder => _Brush_ComboBoxPopupBorder ?? (_Brush_ComboBoxPopupBorder = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("ComboBoxPopupBorder", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by ComboBoxPopupBackground.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_ComboBoxPopupBackground => _Brush_ComboBoxPopupBackground ?? (_Brush_ComboBoxPopupBackground = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("ComboBoxPopupBackground", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by CommandBarText.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_CommandBarText => _Brush_CommandBarText ?? (_Brush_CommandBarText = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("CommandBarText", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Color));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by CommandBarTextInactive.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_CommandBarTextInactive => _Brush_CommandBarTextInactive ?? (_Brush_CommandBarTextInactive = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("CommandBarTextInactive", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Color));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by CommandBarSelectedIconDisabled.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_CommandBarSelectedIconDisabled => _Brush_CommandBarSelectedIconDisabled ?? (_Brush_CommandBarSelectedIconDisabled = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("CommandBarSelectedIconDisabled", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by CommandBarCheckBoxDisabled.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_CommandBarCheckBoxDisabled => _Brush_CommandBarCheckBoxDisabled ?? (_Brush_CommandBarCheckBoxDisabled = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("CommandBarCheckBoxDisabled", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Unknown));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by CommitButtonBackground.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_CommitButtonBackground => _Brush_CommitButtonBackground ?? (_Brush_CommitButtonBackground = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("CommitButtonBackground", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by CommitButtonForeground.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_CommitButtonForeground => _Brush_CommitButtonForeground ?? (_Brush_CommitButtonForeground = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("CommitButtonForeground", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Color));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Color"/> used by CurveCellBackground1.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Color_CurveCellBackground1 => _Color_CurveCellBackground1 ?? (_Color_CurveCellBackground1 = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("CurveCellBackground1", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Unknown));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Color"/> used by CurveCellBackground2.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Color_CurveCellBackground2 => _Color_CurveCellBackground2 ?? (_Color_CurveCellBackground2 = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("CurveCellBackground2", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Unknown));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by CurveCellBorder.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_CurveCellBorder => _Brush_CurveCellBorder ?? (_Brush_CurveCellBorder = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("CurveCellBorder", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by CurveCellGridBrush.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_CurveCellGridBrush => _Brush_CurveCellGridBrush ?? (_Brush_CurveCellGridBrush = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("CurveCellGridBrush", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by CurveCellStroke.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_CurveCellStroke => _Brush_CurveCellStroke ?? (_Brush_CurveCellStroke = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("CurveCellStroke", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Unknown));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by CurveCellNodeBrush.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_CurveCellNodeBrush => _Brush_CurveCellNodeBrush ?? (_Brush_CurveCellNodeBrush = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("CurveCellNodeBrush", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by CustomWindowTitleBarCloseButtonBackgroundRed.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_CustomWindowTitleBarCloseButtonBackgroundRed => _Brush_CustomWindowTitleBarCloseButtonBackgroundRed ?? (_Brush_CustomWindowTitleBarCloseButtonBackgroundRed = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("CustomWindowTitleBarCloseButtonBackgroundRed", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by CustomWindowTitleBarCloseButtonBackground.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_CustomWindowTitleBarCloseButtonBackground => _Brush_CustomWindowTitleBarCloseButtonBackground ?? (_Brush_CustomWindowTitleBarCloseButtonBackground = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("CustomWindowTitleBarCloseButtonBackground", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by SplineEditorBorder.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_SplineEditorBorder => _Brush_SplineEditorBorder ?? (_Brush_SplineEditorBorder = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("SplineEditorBorder", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Color"/> used by SplineEditorBackground1.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Color_SplineEditorBackground1 => _Color_SplineEditorBackground1 ?? (_Color_SplineEditorBackground1 = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("SplineEditorBackground1", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Unknown));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Color"/> used by SplineEditorBackground2.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Color_SplineEditorBackground2 => _Color_SplineEditorBackground2 ?? (_Color_SplineEditorBackground2 = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("SplineEditorBackground2", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Unknown));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by SplineEditorGridBrush.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_SplineEditorGridBrush => _Brush_SplineEditorGridBrush ?? (_Brush_SplineEditorGridBrush = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("SplineEditorGridBrush", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by SplineEditorSubGridBrush.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_SplineEditorSubGridBrush => _Brush_SplineEditorSubGridBrush ?? (_Brush_SplineEditorSubGridBrush = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("SplineEditorSubGridBrush", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by SplineEditorStroke.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_SplineEditorStroke => _Brush_SplineEditorStroke ?? (_Brush_SplineEditorStroke = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("SplineEditorStroke", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by SplineEditorSelectedNode.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_SplineEditorSelectedNode => _Brush_SplineEditorSelectedNode ?? (_Brush_SplineEditorSelectedNode = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("SplineEditorSelectedNode", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by PageBackground.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_PageBackground => _Brush_PageBackground ?? (_Brush_PageBackground = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("PageBackground", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by PageBorder.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_PageBorder => _Brush_PageBorder ?? (_Brush_PageBorder = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("PageBorder", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by WorkspaceBackground.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_WorkspaceBackground => _Brush_WorkspaceBackground ?? (_Brush_WorkspaceBackground = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("WorkspaceBackground", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by WelcomeBodyBackground.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_WelcomeBodyBackground => _Brush_WelcomeBodyBackground ?? (_Brush_WelcomeBodyBackground = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("WelcomeBodyBackground", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by WelcomeHeaderBackground.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_WelcomeHeaderBackground => _Brush_WelcomeHeaderBackground ?? (_Brush_WelcomeHeaderBackground = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("WelcomeHeaderBackground", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by WelcomeFooterBackground.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_WelcomeFooterBackground => _Brush_WelcomeFooterBackground ?? (_Brush_WelcomeFooterBackground = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("WelcomeFooterBackground", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by WelcomeNavbarBackground.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_WelcomeNavbarBackground => _Brush_WelcomeNavbarBackground ?? (_Brush_WelcomeNavbarBackground = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("WelcomeNavbarBackground", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by WelcomeCloseButtonBackground.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_WelcomeCloseButtonBackground => _Brush_WelcomeCloseButtonBackground ?? (_Brush_WelcomeCloseButtonBackground = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("WelcomeCloseButtonBackground", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by WelcomeNewButtonBackground.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_WelcomeNewButtonBackground => _Brush_WelcomeNewButtonBackground ?? (_Brush_WelcomeNewButtonBackground = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("WelcomeNewButtonBackground", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by ControlBackground.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_ControlBackground => _Brush_ControlBackground ?? (_Brush_ControlBackground = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("ControlBackground", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by ControlFocusBorder.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_ControlFocusBorder => _Brush_ControlFocusBorder ?? (_Brush_ControlFocusBorder = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("ControlFocusBorder", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by ControlForeground.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_ControlForeground => _Brush_ControlForeground ?? (_Brush_ControlForeground = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("ControlForeground", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Color));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by DialogBackground.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_DialogBackground => _Brush_DialogBackground ?? (_Brush_DialogBackground = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("DialogBackground", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by DialogInnerPanelBackground.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_DialogInnerPanelBackground => _Brush_DialogInnerPanelBackground ?? (_Brush_DialogInnerPanelBackground = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("DialogInnerPanelBackground", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by DialogInnerPanelBorder.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_DialogInnerPanelBorder => _Brush_DialogInnerPanelBorder ?? (_Brush_DialogInnerPanelBorder = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("DialogInnerPanelBorder", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by DialogInnerInnerPanelBackground.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_DialogInnerInnerPanelBackground => _Brush_DialogInnerInnerPanelBackground ?? (_Brush_DialogInnerInnerPanelBackground = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("DialogInnerInnerPanelBackground", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by DialogInnerInnerPanelBorder.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_DialogInnerInnerPanelBorder => _Brush_DialogInnerInnerPanelBorder ?? (_Brush_DialogInnerInnerPanelBorder = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("DialogInnerInnerPanelBorder", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by DialogDisabledText.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_DialogDisabledText => _Brush_DialogDisabledText ?? (_Brush_DialogDisabledText = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("DialogDisabledText", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Color));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by DialogText.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_DialogText => _Brush_DialogText ?? (_Brush_DialogText = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("DialogText", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Color));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by DisabledText.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_DisabledText => _Brush_DisabledText ?? (_Brush_DisabledText = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("DisabledText", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Color));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by DialogTitleBarBackground.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_DialogTitleBarBackground => _Brush_DialogTitleBarBackground ?? (_Brush_DialogTitleBarBackground = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("DialogTitleBarBackground", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by DockAdornerInsertion.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_DockAdornerInsertion => _Brush_DockAdornerInsertion ?? (_Brush_DockAdornerInsertion = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("DockAdornerInsertion", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by FontCacheForeground.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_FontCacheForeground => _Brush_FontCacheForeground ?? (_Brush_FontCacheForeground = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("FontCacheForeground", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Color));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by FrameworkPopupBorder.
		/// </summary>
		public static Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey Brush_FrameworkPopupBorder => _Brush_FrameworkPopupBorder ?? (_Brush_FrameworkPopupBorder = new Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKey("FrameworkPopupBorder", Velmelia.Interop.Persona.Resources.Schemes.SchemeResourceKeyType.Brush));
		
		#endregion
	}
}
