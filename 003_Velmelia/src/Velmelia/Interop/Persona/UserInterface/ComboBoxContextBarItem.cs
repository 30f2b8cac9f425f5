/*
 * Declares context-bar item classes, two of them public and the rest internal. Each extends a
 * slider, spinner, checkbox or combo box base item and adds one or two fields. Most hold a context
 * toolbar item in m_item, and several carry an m_inUpdate flag. Two enums, Component and FontType,
 * sit alongside them.
 */
using Velmelia.Interop.Persona.Units;

namespace Velmelia.Interop.Persona.UserInterface
{
	internal class ArrowLinkSizeToYItem : CheckboxContextBarItem
	{
		Affinity.ContextToolbarItem m_item;
	}

	internal class ArrowParamItem : UnitEditorEditableSliderContextBarItem
	{
		Affinity.ContextToolbarItem m_item;
	}

	internal class BrushWidthContextBarItem : UnitEditorEditableSliderContextBarItem
	{
		/// <summary>
		/// m_inUpdate is protected, so subclasses can read and set it; in CrescentUnitItem the flag
		/// of the same name is private.
		/// </summary>
		protected bool m_inUpdate;
	}

	internal class CalloutEllipseUnitItem : UnitEditorEditableSliderContextBarItem
	{
		Affinity.ContextToolbarItem m_item;
	}

	internal class CalloutRectangleUnitItem : UnitEditorEditableSliderContextBarItem
	{
		Affinity.ContextToolbarItem m_item;
	}

	internal class CloudUnitItem : UnitEditorEditableSliderContextBarItem
	{
		Affinity.ContextToolbarItem m_item;
	}

	internal class CogUnitItem : UnitEditorEditableSliderContextBarItem
	{
		Affinity.ContextToolbarItem m_item;
	}

	internal class ColumnCountContextBarItem : UnitEditorEditableSpinnerContextBarItem
	{
		protected bool m_inUpdate;
	}

	/// <summary>
	/// With no explicit values, None is 0, Wheel is 1 and Pointer is 2, so default(Component) is
	/// None.
	/// </summary>
	public enum Component
	{
		None,
		Wheel,
		Pointer
	}

	/// <summary>
	/// Public, unlike most item classes here, so code outside this assembly can see it.
	/// </summary>
	public class CornerTypeComboBoxContextBarItem : ComboBoxContextBarItem
	{
		CornerPosition m_cornerPosition;
	}

	internal class CrescentUnitItem : UnitEditorEditableSliderContextBarItem
	{
		Affinity.ContextToolbarItem m_item;
		bool m_inUpdate;
	}

	/// <summary>
	/// Unknown is 0, so an unset FontType field reads as Unknown.
	/// </summary>
	public enum FontType
	{
		Unknown = 0,
		Variable = 1,
		OpenType = 2,
		TrueType = 3
	}

	internal class GutterWidthContextBarItem : UnitEditorEditableSpinnerContextBarItem
	{
		protected bool m_inUpdate;
	}

	internal class HeartUnitItem : UnitEditorEditableSliderContextBarItem
	{
		Affinity.ContextToolbarItem m_item;
	}

	internal class SegmentUnitItem : UnitEditorEditableSliderContextBarItem
	{
		Affinity.ContextToolbarItem m_item;
	}

	internal class SymmetryLinesUnitEditorContextBarItem : UnitEditorEditableSliderContextBarItem
	{
		UnitValue m_lastValue;
	}

	internal class TearUnitItem : UnitEditorEditableSliderContextBarItem
	{
		Affinity.ContextToolbarItem m_item;
	}
}
