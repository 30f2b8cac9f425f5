namespace Velmelia.Affinity.UI.Dialogs.NewDocument
{
	public enum UserStatusDialogState
	{
		/// <summary>
		/// Top-level mode of the user status dialog: account view or registration introduction.
		/// </summary>
		MyAccount, RegIntro,
		/// <summary>
		/// The registration steps: waiting for the registration page, the page in the embedded
		/// browser, its completion, a failure, no network, and the fallback to the user's own
		/// browser (the prompt, then the page to come back to).
		/// </summary>
		RegInitialising, RegBrowser, RegCompletion, RegError, RegOffline, RegFallbackPrompt, RegFallbackLanding
	}
}
