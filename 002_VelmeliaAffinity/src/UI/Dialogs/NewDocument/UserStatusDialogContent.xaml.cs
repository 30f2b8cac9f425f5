/*
 * Six content states, implicitly valued zero to five in declared order.
 */
namespace Velmelia.Affinity.UI.Dialogs.NewDocument
{
	public enum UserStatusDialogContentState
	{
		Login,
		AcsDisabled,
		SessionIsFromWelvilor,
		AddOns,
		Teams,
		Fontsmith,
	}
}
