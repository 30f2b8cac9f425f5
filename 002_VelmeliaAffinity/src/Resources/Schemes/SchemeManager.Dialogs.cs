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
		public static SchemeResourceKey Brush_ComboBoxBorderInnerShadow => _Brush_ComboBoxBorderInnerShadow ?? (_Brush_ComboBoxBorderInnerShadow = new SchemeResourceKey("ComboBoxBorderInnerShadow", SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by ComboBoxMouseOverBorder.
		/// </summary>
		public static SchemeResourceKey Brush_ComboBoxMouseOverBorder => _Brush_ComboBoxMouseOverBorder ?? (_Brush_ComboBoxMouseOverBorder = new SchemeResourceKey("ComboBoxMouseOverBorder", SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by ComboBoxDisabledForeground.
		/// </summary>
		public static SchemeResourceKey Brush_ComboBoxDisabledForeground => _Brush_ComboBoxDisabledForeground ?? (_Brush_ComboBoxDisabledForeground = new SchemeResourceKey("ComboBoxDisabledForeground", SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by ComboBoxDisabledBackground.
		/// </summary>
		public static SchemeResourceKey Brush_ComboBoxDisabledBackground => _Brush_ComboBoxDisabledBackground ?? (_Brush_ComboBoxDisabledBackground = new SchemeResourceKey("ComboBoxDisabledBackground", SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by ComboBoxDisabledBorder.
		/// </summary>
		public static SchemeResourceKey Brush_ComboBoxDisabledBorder => _Brush_ComboBoxDisabledBorder ?? (_Brush_ComboBoxDisabledBorder = new SchemeResourceKey("ComboBoxDisabledBorder", SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by ComboBoxButtonBackground.
		/// </summary>
		public static SchemeResourceKey Brush_ComboBoxButtonBackground => _Brush_ComboBoxButtonBackground ?? (_Brush_ComboBoxButtonBackground = new SchemeResourceKey("ComboBoxButtonBackground", SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by ComboBoxButtonBorder.
		/// </summary>
		public static SchemeResourceKey Brush_ComboBoxButtonBorder => _Brush_ComboBoxButtonBorder ?? (_Brush_ComboBoxButtonBorder = new SchemeResourceKey("ComboBoxButtonBorder", SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by ComboBoxButtonMouseDownBorder.
		/// </summary>
		public static SchemeResourceKey Brush_ComboBoxButtonMouseDownBorder => _Brush_ComboBoxButtonMouseDownBorder ?? (_Brush_ComboBoxButtonMouseDownBorder = new SchemeResourceKey("ComboBoxButtonMouseDownBorder", SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by ComboBoxButtonMouseDownBackground.
		/// </summary>
		public static SchemeResourceKey Brush_ComboBoxButtonMouseDownBackground => _Brush_ComboBoxButtonMouseDownBackground ?? (_Brush_ComboBoxButtonMouseDownBackground = new SchemeResourceKey("ComboBoxButtonMouseDownBackground", SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by ComboBoxPopupBorder.
		/// </summary>
		public static SchemeResourceKey Brush_ComboBoxPopupBorder => _Brush_ComboBoxPopupBorder ?? (_Brush_ComboBoxPopupBorder = new SchemeResourceKey("ComboBoxPopupBorder", SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by ComboBoxPopupBackground.
		/// </summary>
		public static SchemeResourceKey Brush_ComboBoxPopupBackground => _Brush_ComboBoxPopupBackground ?? (_Brush_ComboBoxPopupBackground = new SchemeResourceKey("ComboBoxPopupBackground", SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by CommandBarText.
		/// </summary>
		public static SchemeResourceKey Brush_CommandBarText => _Brush_CommandBarText ?? (_Brush_CommandBarText = new SchemeResourceKey("CommandBarText", SchemeResourceKeyType.Color));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by CommandBarTextInactive.
		/// </summary>
		public static SchemeResourceKey Brush_CommandBarTextInactive => _Brush_CommandBarTextInactive ?? (_Brush_CommandBarTextInactive = new SchemeResourceKey("CommandBarTextInactive", SchemeResourceKeyType.Color));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by CommandBarSelectedIconDisabled.
		/// </summary>
		public static SchemeResourceKey Brush_CommandBarSelectedIconDisabled => _Brush_CommandBarSelectedIconDisabled ?? (_Brush_CommandBarSelectedIconDisabled = new SchemeResourceKey("CommandBarSelectedIconDisabled", SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by CommandBarCheckBoxDisabled.
		/// </summary>
		public static SchemeResourceKey Brush_CommandBarCheckBoxDisabled => _Brush_CommandBarCheckBoxDisabled ?? (_Brush_CommandBarCheckBoxDisabled = new SchemeResourceKey("CommandBarCheckBoxDisabled", SchemeResourceKeyType.Unknown));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by CommitButtonBackground.
		/// </summary>
		public static SchemeResourceKey Brush_CommitButtonBackground => _Brush_CommitButtonBackground ?? (_Brush_CommitButtonBackground = new SchemeResourceKey("CommitButtonBackground", SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by CommitButtonForeground.
		/// </summary>
		public static SchemeResourceKey Brush_CommitButtonForeground => _Brush_CommitButtonForeground ?? (_Brush_CommitButtonForeground = new SchemeResourceKey("CommitButtonForeground", SchemeResourceKeyType.Color));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Color"/> used by CurveCellBackground1.
		/// </summary>
		public static SchemeResourceKey Color_CurveCellBackground1 => _Color_CurveCellBackground1 ?? (_Color_CurveCellBackground1 = new SchemeResourceKey("CurveCellBackground1", SchemeResourceKeyType.Unknown));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Color"/> used by CurveCellBackground2.
		/// </summary>
		public static SchemeResourceKey Color_CurveCellBackground2 => _Color_CurveCellBackground2 ?? (_Color_CurveCellBackground2 = new SchemeResourceKey("CurveCellBackground2", SchemeResourceKeyType.Unknown));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by CurveCellBorder.
		/// </summary>
		public static SchemeResourceKey Brush_CurveCellBorder => _Brush_CurveCellBorder ?? (_Brush_CurveCellBorder = new SchemeResourceKey("CurveCellBorder", SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by CurveCellGridBrush.
		/// </summary>
		public static SchemeResourceKey Brush_CurveCellGridBrush => _Brush_CurveCellGridBrush ?? (_Brush_CurveCellGridBrush = new SchemeResourceKey("CurveCellGridBrush", SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by CurveCellStroke.
		/// </summary>
		public static SchemeResourceKey Brush_CurveCellStroke => _Brush_CurveCellStroke ?? (_Brush_CurveCellStroke = new SchemeResourceKey("CurveCellStroke", SchemeResourceKeyType.Unknown));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by CurveCellNodeBrush.
		/// </summary>
		public static SchemeResourceKey Brush_CurveCellNodeBrush => _Brush_CurveCellNodeBrush ?? (_Brush_CurveCellNodeBrush = new SchemeResourceKey("CurveCellNodeBrush", SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by CustomWindowTitleBarCloseButtonBackgroundRed.
		/// </summary>
		public static SchemeResourceKey Brush_CustomWindowTitleBarCloseButtonBackgroundRed => _Brush_CustomWindowTitleBarCloseButtonBackgroundRed ?? (_Brush_CustomWindowTitleBarCloseButtonBackgroundRed = new SchemeResourceKey("CustomWindowTitleBarCloseButtonBackgroundRed", SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by CustomWindowTitleBarCloseButtonBackground.
		/// </summary>
		public static SchemeResourceKey Brush_CustomWindowTitleBarCloseButtonBackground => _Brush_CustomWindowTitleBarCloseButtonBackground ?? (_Brush_CustomWindowTitleBarCloseButtonBackground = new SchemeResourceKey("CustomWindowTitleBarCloseButtonBackground", SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by SplineEditorBorder.
		/// </summary>
		public static SchemeResourceKey Brush_SplineEditorBorder => _Brush_SplineEditorBorder ?? (_Brush_SplineEditorBorder = new SchemeResourceKey("SplineEditorBorder", SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Color"/> used by SplineEditorBackground1.
		/// </summary>
		public static SchemeResourceKey Color_SplineEditorBackground1 => _Color_SplineEditorBackground1 ?? (_Color_SplineEditorBackground1 = new SchemeResourceKey("SplineEditorBackground1", SchemeResourceKeyType.Unknown));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Color"/> used by SplineEditorBackground2.
		/// </summary>
		public static SchemeResourceKey Color_SplineEditorBackground2 => _Color_SplineEditorBackground2 ?? (_Color_SplineEditorBackground2 = new SchemeResourceKey("SplineEditorBackground2", SchemeResourceKeyType.Unknown));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by SplineEditorGridBrush.
		/// </summary>
		public static SchemeResourceKey Brush_SplineEditorGridBrush => _Brush_SplineEditorGridBrush ?? (_Brush_SplineEditorGridBrush = new SchemeResourceKey("SplineEditorGridBrush", SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by SplineEditorSubGridBrush.
		/// </summary>
		public static SchemeResourceKey Brush_SplineEditorSubGridBrush => _Brush_SplineEditorSubGridBrush ?? (_Brush_SplineEditorSubGridBrush = new SchemeResourceKey("SplineEditorSubGridBrush", SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by SplineEditorStroke.
		/// </summary>
		public static SchemeResourceKey Brush_SplineEditorStroke => _Brush_SplineEditorStroke ?? (_Brush_SplineEditorStroke = new SchemeResourceKey("SplineEditorStroke", SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by SplineEditorSelectedNode.
		/// </summary>
		public static SchemeResourceKey Brush_SplineEditorSelectedNode => _Brush_SplineEditorSelectedNode ?? (_Brush_SplineEditorSelectedNode = new SchemeResourceKey("SplineEditorSelectedNode", SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by PageBackground.
		/// </summary>
		public static SchemeResourceKey Brush_PageBackground => _Brush_PageBackground ?? (_Brush_PageBackground = new SchemeResourceKey("PageBackground", SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by PageBorder.
		/// </summary>
		public static SchemeResourceKey Brush_PageBorder => _Brush_PageBorder ?? (_Brush_PageBorder = new SchemeResourceKey("PageBorder", SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by WorkspaceBackground.
		/// </summary>
		public static SchemeResourceKey Brush_WorkspaceBackground => _Brush_WorkspaceBackground ?? (_Brush_WorkspaceBackground = new SchemeResourceKey("WorkspaceBackground", SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by WelcomeBodyBackground.
		/// </summary>
		public static SchemeResourceKey Brush_WelcomeBodyBackground => _Brush_WelcomeBodyBackground ?? (_Brush_WelcomeBodyBackground = new SchemeResourceKey("WelcomeBodyBackground", SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by WelcomeHeaderBackground.
		/// </summary>
		public static SchemeResourceKey Brush_WelcomeHeaderBackground => _Brush_WelcomeHeaderBackground ?? (_Brush_WelcomeHeaderBackground = new SchemeResourceKey("WelcomeHeaderBackground", SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by WelcomeFooterBackground.
		/// </summary>
		public static SchemeResourceKey Brush_WelcomeFooterBackground => _Brush_WelcomeFooterBackground ?? (_Brush_WelcomeFooterBackground = new SchemeResourceKey("WelcomeFooterBackground", SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by WelcomeNavbarBackground.
		/// </summary>
		public static SchemeResourceKey Brush_WelcomeNavbarBackground => _Brush_WelcomeNavbarBackground ?? (_Brush_WelcomeNavbarBackground = new SchemeResourceKey("WelcomeNavbarBackground", SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by WelcomeCloseButtonBackground.
		/// </summary>
		public static SchemeResourceKey Brush_WelcomeCloseButtonBackground => _Brush_WelcomeCloseButtonBackground ?? (_Brush_WelcomeCloseButtonBackground = new SchemeResourceKey("WelcomeCloseButtonBackground", SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by WelcomeNewButtonBackground.
		/// </summary>
		public static SchemeResourceKey Brush_WelcomeNewButtonBackground => _Brush_WelcomeNewButtonBackground ?? (_Brush_WelcomeNewButtonBackground = new SchemeResourceKey("WelcomeNewButtonBackground", SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by ControlBackground.
		/// </summary>
		public static SchemeResourceKey Brush_ControlBackground => _Brush_ControlBackground ?? (_Brush_ControlBackground = new SchemeResourceKey("ControlBackground", SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by ControlFocusBorder.
		/// </summary>
		public static SchemeResourceKey Brush_ControlFocusBorder => _Brush_ControlFocusBorder ?? (_Brush_ControlFocusBorder = new SchemeResourceKey("ControlFocusBorder", SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by ControlForeground.
		/// </summary>
		public static SchemeResourceKey Brush_ControlForeground => _Brush_ControlForeground ?? (_Brush_ControlForeground = new SchemeResourceKey("ControlForeground", SchemeResourceKeyType.Color));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by DialogBackground.
		/// </summary>
		public static SchemeResourceKey Brush_DialogBackground => _Brush_DialogBackground ?? (_Brush_DialogBackground = new SchemeResourceKey("DialogBackground", SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by DialogInnerPanelBackground.
		/// </summary>
		public static SchemeResourceKey Brush_DialogInnerPanelBackground => _Brush_DialogInnerPanelBackground ?? (_Brush_DialogInnerPanelBackground = new SchemeResourceKey("DialogInnerPanelBackground", SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by DialogInnerPanelBorder.
		/// </summary>
		public static SchemeResourceKey Brush_DialogInnerPanelBorder => _Brush_DialogInnerPanelBorder ?? (_Brush_DialogInnerPanelBorder = new SchemeResourceKey("DialogInnerPanelBorder", SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by DialogInnerInnerPanelBackground.
		/// </summary>
		public static SchemeResourceKey Brush_DialogInnerInnerPanelBackground => _Brush_DialogInnerInnerPanelBackground ?? (_Brush_DialogInnerInnerPanelBackground = new SchemeResourceKey("DialogInnerInnerPanelBackground", SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by DialogInnerInnerPanelBorder.
		/// </summary>
		public static SchemeResourceKey Brush_DialogInnerInnerPanelBorder => _Brush_DialogInnerInnerPanelBorder ?? (_Brush_DialogInnerInnerPanelBorder = new SchemeResourceKey("DialogInnerInnerPanelBorder", SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by DialogDisabledText.
		/// </summary>
		public static SchemeResourceKey Brush_DialogDisabledText => _Brush_DialogDisabledText ?? (_Brush_DialogDisabledText = new SchemeResourceKey("DialogDisabledText", SchemeResourceKeyType.Color));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by DialogText.
		/// </summary>
		public static SchemeResourceKey Brush_DialogText => _Brush_DialogText ?? (_Brush_DialogText = new SchemeResourceKey("DialogText", SchemeResourceKeyType.Color));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by DisabledText.
		/// </summary>
		public static SchemeResourceKey Brush_DisabledText => _Brush_DisabledText ?? (_Brush_DisabledText = new SchemeResourceKey("DisabledText", SchemeResourceKeyType.Color));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by DialogTitleBarBackground.
		/// </summary>
		public static SchemeResourceKey Brush_DialogTitleBarBackground => _Brush_DialogTitleBarBackground ?? (_Brush_DialogTitleBarBackground = new SchemeResourceKey("DialogTitleBarBackground", SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by DockAdornerInsertion.
		/// </summary>
		public static SchemeResourceKey Brush_DockAdornerInsertion => _Brush_DockAdornerInsertion ?? (_Brush_DockAdornerInsertion = new SchemeResourceKey("DockAdornerInsertion", SchemeResourceKeyType.Brush));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by FontCacheForeground.
		/// </summary>
		public static SchemeResourceKey Brush_FontCacheForeground => _Brush_FontCacheForeground ?? (_Brush_FontCacheForeground = new SchemeResourceKey("FontCacheForeground", SchemeResourceKeyType.Color));
		
		/// <summary>
		/// Gets the key for the <see cref="System.Windows.Media.Brush"/> used by FrameworkPopupBorder.
		/// </summary>
		public static SchemeResourceKey Brush_FrameworkPopupBorder => _Brush_FrameworkPopupBorder ?? (_Brush_FrameworkPopupBorder = new SchemeResourceKey("FrameworkPopupBorder", SchemeResourceKeyType.Brush));
		
		#endregion
	}
}
