namespace Velmelia.Affinity.UI.Dialogs.NewDocument
{
	public enum UserStatusDialogState
	{
		/// <summary>
		/// Top-level mode of the user status dialog: the account view, or a step of registration
		/// (its introduction, the browser that signs in, starting up, no connection, an error, the
		/// fallback prompt and landing page, and completion).
		/// </summary>
		MyAccount, RegIntro, RegBrowser, RegInitialising, RegOffline, RegError, RegFallbackPrompt, RegFallbackLanding, RegCompletion
	}
}
