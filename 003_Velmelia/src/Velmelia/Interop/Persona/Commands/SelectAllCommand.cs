/*
 * View commands for selecting and deselecting objects and layers. Most add nothing to ViewCommand;
 * only SelectNext and SelectPrevious override CanRepeat, and they return true.
 */
namespace Velmelia.Interop.Persona.Commands
{
	public class SelectAllCommand : ViewCommand
	{
	}

	public class DeselectCommand : ViewCommand
	{
	}

	public class SelectAllOnCurrentLayerCommand : ViewCommand
	{
	}

	public class SelectAllLayersCommand : ViewCommand
	{
	}

	public class DeselectLayersCommand : ViewCommand
	{
	}

	public class SelectNextCommand : ViewCommand
	{
		public override bool CanRepeat { get { return true; } }
	}

	public class SelectPreviousCommand : ViewCommand
	{
		public override bool CanRepeat { get { return true; } }
	}

	public class SelectParentCommand : ViewCommand
	{
	}

	public class SelectTopCommand : ViewCommand
	{
	}

	public class SelectBottomCommand : ViewCommand
	{
	}

	/// <summary>
	/// Each layer variant derives from its object-level counterpart. As a result, the next and
	/// previous layer commands inherit CanRepeat as true.
	/// </summary>
	public class SelectNextLayerCommand : SelectNextCommand
	{
	}

	public class SelectPreviousLayerCommand : SelectPreviousCommand
	{
	}

	public class SelectParentLayerCommand : SelectParentCommand
	{
	}

	public class SelectTopLayerCommand : SelectTopCommand
	{
	}

	public class SelectBottomLayerCommand : SelectBottomCommand
	{
	}
}
