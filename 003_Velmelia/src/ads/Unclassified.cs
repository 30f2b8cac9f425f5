/*
 * Defines selection-related context bar controls. The combo box and popup items are built on
 * ComboBoxContextBarItem. Three click action commands each pass a fixed Tool.SelectionClickAction
 * value to SetClickActionCommand. Two further commands supply icon names, and one of them is also
 * checkable.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.UserInterface;

namespace ads
{
	class PDFPassthroughPopup: ComboBoxContextBarItem
	{
		public PDFPassthroughPopup() : base() {}
	}

	class ChooseSpreadComboBox : ComboBoxContextBarItem
	{
		bool m_inUpdate;

		public ChooseSpreadComboBox() : base()
		{
			m_inUpdate = false;
		}
	}

	class ChooseBoundingBoxPopup: ComboBoxContextBarItem
	{
		public ChooseBoundingBoxPopup() : base() {}
	}

	class ChooseArtboardComboBox : ComboBoxContextBarItem
	{
		bool m_inUpdate;

		public ChooseArtboardComboBox() : base()
		{
			m_inUpdate = false;
		}
	}

	class PatternSamplerComboBox : ComboBoxContextBarItem
	{
		public PatternSamplerComboBox() : base() {}
	}

	#region Toggle Commands for the Selection tool's click action choice popup

	/// <summary>
	/// The three click action commands differ only in the value given to the base: Default, Groups
	/// or Layers.
	/// </summary>
	public class SetClickActionDefaultCommand : SetClickActionCommand
	{
		public SetClickActionDefaultCommand() : base(Tool.SelectionClickAction.Default) { }
	}

	public class SetClickActionGroupsCommand : SetClickActionCommand
	{
		public SetClickActionGroupsCommand() : base(Tool.SelectionClickAction.Groups) { }
	}

	public class SetClickActionLayersCommand : SetClickActionCommand
	{
		public SetClickActionLayersCommand() : base(Tool.SelectionClickAction.Layers) { }
	}

	class ClickActionComboBox : ComboBoxContextBarItem
	{
		public ClickActionComboBox() : base() { }
	}

	#endregion

	public class DigIntoContainersCommand : Velmelia.Interop.Persona.Commands.Command
	{
		public DigIntoContainersCommand() : base() { }

		public override string IconName => "selectiondigintocontainers";
	}

	/// <summary>
	/// Reports itself as checkable and uses the multiple_transform icon; its constructor adds
	/// nothing to the base.
	/// </summary>
	class ToggleMultipleTransformCommand : Velmelia.Interop.Persona.Commands.Command
	{
		public override string IconName => "multiple_transform";
		public override bool IsCheckable => true;

		public ToggleMultipleTransformCommand() {}
	}
}
