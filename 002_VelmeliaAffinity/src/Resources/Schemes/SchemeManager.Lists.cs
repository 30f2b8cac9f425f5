/*
 * Exposes named scheme resource keys as static read-only properties, each one built the first time
 * it is read. Every getter tests its own underscore-prefixed field with ??; when that field is
 * null it constructs a SchemeResourceKey from a name string and a SchemeResourceKeyType, stores it
 * in the field with the assignment inside the parentheses, and returns it. Later reads return the
 * stored instance. The properties share no state, and none relies on another, so they can be read
 * in any order.
 */
using Velmelia.Interop.Persona.Resources.Schemes;

namespace Velmelia.Affinity.Resources.Schemes
{
	public static partial class SchemeManager
	{
		/// <summary>
		/// The assignment expression both stores the new key and yields it as the getter's result,
		/// so the first read needs no separate return. If the field is ever null again, the next
		/// read builds a fresh key. The name string is the property name without its "Brush_"
		/// prefix; for example, Brush_FrameworkPopupBackground carries "FrameworkPopupBackground".
		/// Most of the properties below follow this pattern.
		/// </summary>
		public static SchemeResourceKey Brush_FrameworkPopupBackground => _Brush_FrameworkPopupBackground ?? ( _Brush_FrameworkPopupBackground = new SchemeResourceKey( "FrameworkPopupBackground", SchemeResourceKeyType.Brush ) );
		public static SchemeResourceKey Brush_GroupBoxDefaultBorder => _Brush_GroupBoxDefaultBorder ?? ( _Brush_GroupBoxDefaultBorder = new SchemeResourceKey( "GroupBoxDefaultBorder", SchemeResourceKeyType.Brush ) );
		public static SchemeResourceKey Brush_GradientEditorMidPoint => _Brush_GradientEditorMidPoint ?? ( _Brush_GradientEditorMidPoint = new SchemeResourceKey( "GradientEditorMidPoint", SchemeResourceKeyType.Brush ) );
		/// <summary>
		/// Renaming a property changes only the C# accessor. The key keeps whatever string is
		/// passed to its constructor, so both must be edited to change the key's name.
		/// </summary>
		public static SchemeResourceKey Brush_HighlightBackground => _Brush_HighlightBackground ?? ( _Brush_HighlightBackground = new SchemeResourceKey( "HighlightBackground", SchemeResourceKeyType.Brush ) );
		public static SchemeResourceKey Brush_HistogramBackground => _Brush_HistogramBackground ?? ( _Brush_HistogramBackground = new SchemeResourceKey( "HistogramBackground", SchemeResourceKeyType.Brush ) );

		/// <summary>
		/// The property is spelled HotKey, but its field and name string use "Hotkey" with a
		/// lowercase k. The key therefore carries "HotkeyBackground", not "HotKeyBackground".
		/// </summary>
		public static SchemeResourceKey Brush_HotKeyBackground => _Brush_HotkeyBackground ?? ( _Brush_HotkeyBackground = new SchemeResourceKey( "HotkeyBackground", SchemeResourceKeyType.Brush ) );

		/// <summary>
		/// Uses the same lowercase "Hotkey" spelling in its field and string as the property above,
		/// so the key carries "HotkeyBorder".
		/// </summary>
		public static SchemeResourceKey Brush_HotKeyBorder => _Brush_HotkeyBorder ?? ( _Brush_HotkeyBorder = new SchemeResourceKey( "HotkeyBorder", SchemeResourceKeyType.Brush ) );
		public static SchemeResourceKey Brush_ImageBackground => _Brush_ImageBackground ?? ( _Brush_ImageBackground = new SchemeResourceKey( "ImageBackground", SchemeResourceKeyType.Brush ) );
		public static SchemeResourceKey Brush_ImageMaskBackground => _Brush_ImageMaskBackground ?? ( _Brush_ImageMaskBackground = new SchemeResourceKey( "ImageMaskBackground", SchemeResourceKeyType.Brush ) );
		public static SchemeResourceKey Brush_InlineTextEditorForeground => _Brush_InlineTextEditorForeground ?? ( _Brush_InlineTextEditorForeground = new SchemeResourceKey( "InlineTextEditorForeground", SchemeResourceKeyType.Brush ) );
		public static SchemeResourceKey Brush_InputForeground => _Brush_InputForeground ?? ( _Brush_InputForeground = new SchemeResourceKey( "InputForeground", SchemeResourceKeyType.Brush ) );
		/// <summary>
		/// The Input keys are independent instances, each with its own field. Reading one, for
		/// example InputBackground, leaves the fields of InputBorder and the rest null until they
		/// are read.
		/// </summary>
		public static SchemeResourceKey Brush_InputBackground => _Brush_InputBackground ?? ( _Brush_InputBackground = new SchemeResourceKey( "InputBackground", SchemeResourceKeyType.Brush ) );

		public static SchemeResourceKey Brush_InputBorder => _Brush_InputBorder ?? ( _Brush_InputBorder = new SchemeResourceKey( "InputBorder", SchemeResourceKeyType.Brush ) );

		public static SchemeResourceKey Brush_InputAdornedBorder => _Brush_InputAdornedBorder ?? ( _Brush_InputAdornedBorder = new SchemeResourceKey( "InputAdornedBorder", SchemeResourceKeyType.Brush ) );

		public static SchemeResourceKey Brush_InputMouseOverBorder => _Brush_InputMouseOverBorder ?? ( _Brush_InputMouseOverBorder = new SchemeResourceKey( "InputMouseOverBorder", SchemeResourceKeyType.Brush ) );

		/// <summary>
		/// The three Disabled keys differ from the plain Input keys only in their strings, so each
		/// is a separate key object with its own name.
		/// </summary>
		public static SchemeResourceKey Brush_InputDisabledForeground => _Brush_InputDisabledForeground ?? ( _Brush_InputDisabledForeground = new SchemeResourceKey( "InputDisabledForeground", SchemeResourceKeyType.Brush ) );
		public static SchemeResourceKey Brush_InputDisabledBackground => _Brush_InputDisabledBackground ?? ( _Brush_InputDisabledBackground = new SchemeResourceKey( "InputDisabledBackground", SchemeResourceKeyType.Brush ) );
		public static SchemeResourceKey Brush_InputDisabledBorder => _Brush_InputDisabledBorder ?? ( _Brush_InputDisabledBorder = new SchemeResourceKey( "InputDisabledBorder", SchemeResourceKeyType.Brush ) );
		/// <summary>
		/// The name keeps everything after "Brush_", including the inner underscore and the
		/// "Hilighted" spelling. The key is therefore "Preferences_HilightedBackground" exactly.
		/// </summary>
		public static SchemeResourceKey Brush_Preferences_HilightedBackground => _Brush_Preferences_HilightedBackground ?? ( _Brush_Preferences_HilightedBackground = new SchemeResourceKey( "Preferences_HilightedBackground", SchemeResourceKeyType.Brush ) );
		/// <summary>
		/// Unlike its neighbours, this key is built with SchemeResourceKeyType.LocalColour rather
		/// than Brush, even though the property carries the Brush_ prefix. Any code that branches
		/// on the key type will treat it differently from the other keys here.
		/// </summary>
		public static SchemeResourceKey Brush_LabelForeground => _Brush_LabelForeground ?? ( _Brush_LabelForeground = new SchemeResourceKey( "LabelForeground", SchemeResourceKeyType.LocalColour ) );
		/// <summary>
		/// The numbered LayerChild keys are three separate properties, not an indexed collection.
		/// Supporting a LayerChild3 would need a new property, a matching field and a new name
		/// string.
		/// </summary>
		public static SchemeResourceKey Brush_LayerChild0 => _Brush_LayerChild0 ?? ( _Brush_LayerChild0 = new SchemeResourceKey( "LayerChild0", SchemeResourceKeyType.Brush ) );
		public static SchemeResourceKey Brush_LayerChild1 => _Brush_LayerChild1 ?? ( _Brush_LayerChild1 = new SchemeResourceKey( "LayerChild1", SchemeResourceKeyType.Brush ) );
		public static SchemeResourceKey Brush_LayerChild2 => _Brush_LayerChild2 ?? ( _Brush_LayerChild2 = new SchemeResourceKey( "LayerChild2", SchemeResourceKeyType.Brush ) );
		public static SchemeResourceKey Brush_LayerExpandButtonFill => _Brush_LayerExpandButtonFill ?? ( _Brush_LayerExpandButtonFill = new SchemeResourceKey( "LayerExpandButtonFill", SchemeResourceKeyType.Brush ) );
		public static SchemeResourceKey Brush_LayerExpandButtonStroke => _Brush_LayerExpandButtonStroke ?? ( _Brush_LayerExpandButtonStroke = new SchemeResourceKey( "LayerExpandButtonStroke", SchemeResourceKeyType.Brush ) );
		public static SchemeResourceKey Brush_LayerRowBorder => _Brush_LayerRowBorder ?? ( _Brush_LayerRowBorder = new SchemeResourceKey( "LayerRowBorder", SchemeResourceKeyType.Brush ) );
		public static SchemeResourceKey Brush_LayerRowBackground => _Brush_LayerRowBackground ?? ( _Brush_LayerRowBackground = new SchemeResourceKey( "LayerRowBackground", SchemeResourceKeyType.Brush ) );
		/// <summary>
		/// The Ancestor, Child and Enclosure row keys each hold their own name, so a "Selected"
		/// variant is a distinct key rather than a state of the base key.
		/// </summary>
		public static SchemeResourceKey Brush_LayerRowAncestorBackground => _Brush_LayerRowAncestorBackground ?? ( _Brush_LayerRowAncestorBackground = new SchemeResourceKey( "LayerRowAncestorBackground", SchemeResourceKeyType.Brush ) );
		public static SchemeResourceKey Brush_LayerRowAncestorBackgroundSelected => _Brush_LayerRowAncestorBackgroundSelected ?? ( _Brush_LayerRowAncestorBackgroundSelected = new SchemeResourceKey( "LayerRowAncestorBackgroundSelected", SchemeResourceKeyType.Brush ) );
		public static SchemeResourceKey Brush_LayerRowChildBackgroundSelected => _Brush_LayerRowChildBackgroundSelected ?? ( _Brush_LayerRowChildBackgroundSelected = new SchemeResourceKey( "LayerRowChildBackgroundSelected", SchemeResourceKeyType.Brush ) );
		public static SchemeResourceKey Brush_LayerRowEnclosureBackground => _Brush_LayerRowEnclosureBackground ?? ( _Brush_LayerRowEnclosureBackground = new SchemeResourceKey( "LayerRowEnclosureBackground", SchemeResourceKeyType.Brush ) );
		/// <summary>
		/// LayerViewBorder and LayerInlineTextEditorForeground follow the same pattern, with names
		/// equal to their property suffixes.
		/// </summary>
		public static SchemeResourceKey Brush_LayerViewBorder => _Brush_LayerViewBorder ?? ( _Brush_LayerViewBorder = new SchemeResourceKey( "LayerViewBorder", SchemeResourceKeyType.Brush ) );
		public static SchemeResourceKey Brush_LayerInlineTextEditorForeground => _Brush_LayerInlineTextEditorForeground ?? ( _Brush_LayerInlineTextEditorForeground = new SchemeResourceKey( "LayerInlineTextEditorForeground", SchemeResourceKeyType.Brush ) );

		/// <summary>
		/// From here the List keys group the ListBox, ListItem and ListView names. Each is built
		/// and cached independently, as with the keys above.
		/// </summary>
		public static SchemeResourceKey Brush_ListBackground => _Brush_ListBackground ?? ( _Brush_ListBackground = new SchemeResourceKey( "ListBackground", SchemeResourceKeyType.Brush ) );

		public static SchemeResourceKey Brush_ListBoxHighlight => _Brush_ListBoxHighlight ?? ( _Brush_ListBoxHighlight = new SchemeResourceKey( "ListBoxHighlight", SchemeResourceKeyType.Brush ) );

		public static SchemeResourceKey Brush_ListBoxHighlightBorder => _Brush_ListBoxHighlightBorder ?? ( _Brush_ListBoxHighlightBorder = new SchemeResourceKey( "ListBoxHighlightBorder", SchemeResourceKeyType.Brush ) );

		public static SchemeResourceKey Brush_ListBoxMouseOver => _Brush_ListBoxMouseOver ?? ( _Brush_ListBoxMouseOver = new SchemeResourceKey( "ListBoxMouseOver", SchemeResourceKeyType.Brush ) );

		/// <summary>
		/// Each ListItem state below has its own Foreground, Background or Border key. Foreground
		/// and Background, for example, are two keys with two fields, so a change to one string
		/// leaves the other untouched.
		/// </summary>
		public static SchemeResourceKey Brush_ListItemForeground => _Brush_ListItemForeground ?? ( _Brush_ListItemForeground = new SchemeResourceKey( "ListItemForeground", SchemeResourceKeyType.Brush ) );
		public static SchemeResourceKey Brush_ListItemBackground => _Brush_ListItemBackground ?? ( _Brush_ListItemBackground = new SchemeResourceKey( "ListItemBackground", SchemeResourceKeyType.Brush ) );

		public static SchemeResourceKey Brush_ListItemDisabledForeground => _Brush_ListItemDisabledForeground ?? ( _Brush_ListItemDisabledForeground = new SchemeResourceKey( "ListItemDisabledForeground", SchemeResourceKeyType.Brush ) );

		public static SchemeResourceKey Brush_ListItemMouseOverForeground => _Brush_ListItemMouseOverForeground ?? ( _Brush_ListItemMouseOverForeground = new SchemeResourceKey( "ListItemMouseOverForeground", SchemeResourceKeyType.Brush ) );

		public static SchemeResourceKey Brush_ListItemMouseOverBackground => _Brush_ListItemMouseOverBackground ?? ( _Brush_ListItemMouseOverBackground = new SchemeResourceKey( "ListItemMouseOverBackground", SchemeResourceKeyType.Brush ) );

		public static SchemeResourceKey Brush_ListItemMouseOverBorder => _Brush_ListItemMouseOverBorder ?? ( _Brush_ListItemMouseOverBorder = new SchemeResourceKey( "ListItemMouseOverBorder", SchemeResourceKeyType.Brush ) );

		/// <summary>
		/// The Selected keys, like the MouseOver and Highlight groups around them, are resolved by
		/// name alone. Their order in this file has no effect on when they are created.
		/// </summary>
		public static SchemeResourceKey Brush_ListItemSelectedForeground => _Brush_ListItemSelectedForeground ?? ( _Brush_ListItemSelectedForeground = new SchemeResourceKey( "ListItemSelectedForeground", SchemeResourceKeyType.Brush ) );

		public static SchemeResourceKey Brush_ListItemSelectedBackground => _Brush_ListItemSelectedBackground ?? ( _Brush_ListItemSelectedBackground = new SchemeResourceKey( "ListItemSelectedBackground", SchemeResourceKeyType.Brush ) );

		public static SchemeResourceKey Brush_ListItemSelectedBorder => _Brush_ListItemSelectedBorder ?? ( _Brush_ListItemSelectedBorder = new SchemeResourceKey( "ListItemSelectedBorder", SchemeResourceKeyType.Brush ) );

		public static SchemeResourceKey Brush_ListItemHighlightForeground => _Brush_ListItemHighlightForeground ?? ( _Brush_ListItemHighlightForeground = new SchemeResourceKey( "ListItemHighlightForeground", SchemeResourceKeyType.Brush ) );

		public static SchemeResourceKey Brush_ListItemHighlightBackground => _Brush_ListItemHighlightBackground ?? ( _Brush_ListItemHighlightBackground = new SchemeResourceKey( "ListItemHighlightBackground", SchemeResourceKeyType.Brush ) );

		public static SchemeResourceKey Brush_ListItemHighlightBorder => _Brush_ListItemHighlightBorder ?? ( _Brush_ListItemHighlightBorder = new SchemeResourceKey( "ListItemHighlightBorder", SchemeResourceKeyType.Brush ) );
		/// <summary>
		/// ListItemModifiedBorder has no Foreground or Background counterpart here, so only its
		/// border key exists for that state.
		/// </summary>
		public static SchemeResourceKey Brush_ListItemModifiedBorder => _Brush_ListItemModifiedBorder ?? ( _Brush_ListItemModifiedBorder = new SchemeResourceKey( "ListItemModifiedBorder", SchemeResourceKeyType.Brush ) );
		public static SchemeResourceKey Brush_ListItemRowBackground => _Brush_ListItemRowBackground ?? ( _Brush_ListItemRowBackground = new SchemeResourceKey( "ListItemRowBackground", SchemeResourceKeyType.Brush ) );
		/// <summary>
		/// RowBackground and RowAltBackground are two independent keys; reading one does not create
		/// the other.
		/// </summary>
		public static SchemeResourceKey Brush_ListItemRowAltBackground => _Brush_ListItemRowAltBackground ?? ( _Brush_ListItemRowAltBackground = new SchemeResourceKey( "ListItemRowAltBackground", SchemeResourceKeyType.Brush ) );

		public static SchemeResourceKey Brush_ListViewColumnHeaderBackground => _Brush_ListViewColumnHeaderBackground ?? ( _Brush_ListViewColumnHeaderBackground = new SchemeResourceKey( "ListViewColumnHeaderBackground", SchemeResourceKeyType.Brush ) );

		/// <summary>
		/// ListViewBorder and LogConsoleRowBackground are Brush keys whose names match their
		/// property suffixes.
		/// </summary>
		public static SchemeResourceKey Brush_ListViewBorder => _Brush_ListViewBorder ?? ( _Brush_ListViewBorder = new SchemeResourceKey( "ListViewBorder", SchemeResourceKeyType.Brush ) );
		public static SchemeResourceKey Brush_LogConsoleRowBackground => _Brush_LogConsoleRowBackground ?? ( _Brush_LogConsoleRowBackground = new SchemeResourceKey( "LogConsoleRowBackground", SchemeResourceKeyType.Brush ) );
		/// <summary>
		/// The MainWindow keys follow the same pattern. The getter on the final line, like every
		/// other getter here, returns its cached key after the first read.
		/// </summary>
		public static SchemeResourceKey Brush_MainWindowBackground => _Brush_MainWindowBackground ?? ( _Brush_MainWindowBackground = new SchemeResourceKey( "MainWindowBackground", SchemeResourceKeyType.Brush ) );

		/// <summary>
		/// As the last entry, this shows that a new key needs three pieces kept in step: a
		/// property, a backing field with the same name plus a leading underscore, and the name
		/// string with its SchemeResourceKeyType.
		/// </summary>
		public static SchemeResourceKey Brush_MainWindowActiveTitleBar => _Brush_MainWindowActiveTitleBar ?? ( _Brush_MainWindowActiveTitleBar = new SchemeResourceKey( "MainWindowActiveTitleBar", SchemeResourceKeyType.Brush ) );
	}
}
