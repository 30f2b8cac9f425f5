namespace Velmelia.Affinity.UI.Dialogs.NewDocument
{
	public enum UserStatusDialogState
	{
		/// <summary>
		/// Top-level mode of the user status dialog: account view or registration introduction.
		/// </summary>
		MyAccount, RegIntro
	}
}
