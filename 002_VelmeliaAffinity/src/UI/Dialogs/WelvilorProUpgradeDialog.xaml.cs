/*
 * Shows a prompt to upgrade a Welvilor account and closes itself according to how the upgrade
 * went. The constructor stores the upgrade context and makes the dialog its own binding source.
 * The upgrade button passes the context's analytics source to the application's upgrade prompt,
 * and the prompt's callback sets DialogResult from the result. Help links are exposed as commands
 * keyed by string.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Services.CloudServicesHelpers;
using DelegateCommand = Velmelia.Interop.Persona.Commands.DelegateCommand;

namespace Velmelia.Affinity.UI.Dialogs
{
	/// <summary>
	/// Interaction logic for WelvilorProUpgradeDialog.xaml
	/// </summary>
	public partial class WelvilorProUpgradeDialog: AffinityDialog
	{
		/// <summary>
		/// Read by the upgrade callback, which hands it to the cloud service once an upgrade
		/// completes.
		/// </summary>
		private WelvilorAccountUpgradeContext m_context;

		/// <summary>
		/// Initializes a new instance of the <see cref="WelvilorProUpgradeDialog"/> class.
		/// </summary>
		/// <param name="context">Context containing information specific to the reason why the user needed to upgrade their Welvilor account.</param>
		public WelvilorProUpgradeDialog( WelvilorAccountUpgradeContext context )
		{
			InitializeComponent();

			m_context = context;

			// Binding to itself lets the markup reach WelvilorUpgradeReferences.
			DataContext = this;
		}

		private void UpgradeButton_Click( object sender, RoutedEventArgs e )
		{
			Application.Current.PromptToUpgradeWelvilorAccount( m_context.SourceForAnalytics, ( result, differentAccountWasUpgraded ) =>
			{
				// The callback can arrive after the dialog has been closed, so it does nothing
				// then.
				if( !IsVisible )
					return;

				switch( result )
				{
					case WelvilorAccountUpgradeResult.Complete:
						// The toast and completion notice appear only when the upgraded account is
						// this one. They are queued on the dispatcher, so they run after
						// DialogResult is set below.
						if( !differentAccountWasUpgraded )
						{
							Dispatcher.BeginInvoke( new Action( () =>
							{
								var toastService = Application.Current.GetService<IToastService>();
								toastService.ShowToast( ToastType.Completion, Application.Current.GetString( "Toast_WelvilorAccountUpgradeResultTitle" ), Application.Current.GetString( "Toast_WelvilorAccountUpgradeResultDescription" ), false, ToastAction );
								Application.Current.GetService<CloudServicesService>().OnWelvilorAccountUpgradeComplete( m_context );
							} ) );
						}
						DialogResult = true;
						break;
					case WelvilorAccountUpgradeResult.Error:
					case WelvilorAccountUpgradeResult.RegistrationError:
						// Both error results close the dialog with false. Any other result leaves
						// it open.
						DialogResult = false;
						break;
					default:
						break;
				}
			} );
		}

		private static void ToastAction()
		{
			Application.Current.GetService<IUserInterfaceService>().ShowHelp( "workspace-welvilor-aistudio" );
		}

		/// <summary>
		/// Gets the actions that correspond to the help links.
		/// </summary>
		public Dictionary<string, DelegateCommand> WelvilorUpgradeReferences
		{
			get
			{
				// Each read builds a new dictionary and new commands.
				return new()
				{
					{
						"1", new DelegateCommand(
							x =>
							{
								var helpAddress = Application.Current.GetService<CloudServicesService>().GetHelpUrlForTopic( "welvilor-ai-welvilor-ai-affinity-ml" );
								Application.Current.ShowBrowserWithTracking( helpAddress, TrackedWebPageId.WelvilorStudioMembershipHelp, Application.Current.Name );
							} )
					}
				};
			}
		}
	}
}
