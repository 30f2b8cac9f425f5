// Stands in for the native engine: the layer states page connects its observer to the engine's
// layer states controller (which then reports new states and changed reflected values), takes
// each state at an index from the controller as a query item or a captured item, and has the
// controller update the reflected controls named by a list of ids. The engine is not here: the
// controller holds no state, so no item is made, and connecting or updating reaches nothing.

namespace Velmelia.Interop.Persona.Data;

public partial class LayerStateDataSource
{
	public void InstallNotifications(bool install)
	{
	}

	private unsafe void UpdateReflection(NativeLayouts.UidList* uids)
	{
	}

	protected override LayerStateItem CreateItem(int index)
	{
		return null;
	}
}
