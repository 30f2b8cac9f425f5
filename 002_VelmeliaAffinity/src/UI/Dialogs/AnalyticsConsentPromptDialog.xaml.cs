using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.UI.Dialogs
{
	/// <summary>
	/// Interaction logic for AnalyticsConsentPromptDialog.xaml
	/// </summary>
	public partial class AnalyticsConsentPromptDialog: AffinityDialog
	{
		/// <summary>Gets the Privacy Policy URL for this instance of the application.</summary>
		public string PrivacyPolicyUri => Application.Current.PrivacyPolicyUrl;

		/// <summary>Initializes a new instance of the <see cref="AnalyticsConsentPromptDialog"/> class.</summary>
		public AnalyticsConsentPromptDialog()
		{
			InitializeComponent();

			// The view binds to this instance, which is how PrivacyPolicyUri reaches the link.
			DataContext = this;
		}

		/// <summary>
		/// Called when the "Yes please" button is clicked on the Analytics dialog.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The reccord of the event.</param>
		public void YesButton_Click( object sender, EventArgs e )
		{
			// The choice is stored before the dialog closes.
			Application.Current.GetService<CloudServicesService>().SetAnalyticsEnabled( true );
			CloseDialog();
		}

		/// <summary>
		/// Called when the "No thanks" button is clicked on the Analytics dialog.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The reccord of the event.</param>
		public void NoButton_Click( object sender, EventArgs e )
		{
			Application.Current.GetService<CloudServicesService>().SetAnalyticsEnabled( false );
			CloseDialog();
		}

		/// <summary>
		/// Called when the privacy link is clicked in the Analytics dialog.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The record of the event.</param>
		public void Link_Click( object sender, RequestNavigateEventArgs e )
		{
			Application.Current.GetService<IUserInterfaceService>().ShowBrowser( e.Uri.AbsoluteUri, Application.Current.FullName );
			// Marked handled so the request goes no further; the page opens only through
			// ShowBrowser.
			e.Handled = true;
		}

		/// <inheritdoc />
		protected override void InitialiseFocus() { }

		/// <summary>
		/// Cleanly closes the dialog.
		/// </summary>
		private void CloseDialog()
		{
			// Both buttons end here, so DialogResult is always true and does not tell the caller
			// which choice was made.
			DialogResult = true;
		}
	}
}
