// Stands in for the maker's cloud services, which this build does not reach: signed out, no account.
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.Services.CloudServicesHelpers;

namespace Velmelia.Interop.Persona.Services
{
	/// <summary>
	/// Stands in for the maker's cloud services (account sign-in, account creation, store purchase
	/// registration, teams, content sync and the usage events sent to them), which this build does
	/// not reach. The user is signed out and has no account: no session begins, every request
	/// fails at once with an error saying so, and no completion notification is ever raised. The
	/// analytics consent is kept as given; the sync choices and the usage events go nowhere.
	/// </summary>
	public class CloudServicesService : IService
	{
		/// <summary>
		/// The error code of every request: the web services' own.
		/// </summary>
		public const string ServicesUnavailableCode = WebServicesInterface.ServicesUnavailableCode;

		#region Session

		/// <summary>
		/// The one answer to "signed in": the web services' session.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool HasSession()
		{
			return WebServicesInterface.HasSession();
		}

		/// <summary>
		/// The web services' account email address.
		/// </summary>
		public string GetAccountEmailAddress()
		{
			return WebServicesInterface.GetAccountEmailAddress();
		}

		/// <summary>
		/// No account, so no brand.
		/// </summary>
		public string GetWelvilorBrandId()
		{
			return null;
		}

		/// <summary>
		/// No account, so no user id.
		/// </summary>
		public string GetWelvilorUserId()
		{
			return null;
		}

		/// <summary>
		/// No account, so no teams.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool HasAcsTeams()
		{
			return false;
		}

		/// <summary>
		/// The web services' answer for the entitlement.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool HasEntitlement(string entitlement)
		{
			return WebServicesInterface.HasEntitlement(entitlement);
		}

		/// <summary>
		/// No account, so no font sync.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool HasFontSyncFeature()
		{
			return false;
		}

		/// <summary>
		/// No account, so no linked account id.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool HasLinkedAffinityID()
		{
			return false;
		}

		/// <summary>
		/// With no linked account id there is nothing to unlink, so nothing is asked.
		/// </summary>
		public void PromptToUnlinkAffinityId()
		{
		}

		/// <summary>
		/// Signing in is refused: the services are not reached.
		/// </summary>
		public ApiRequestCreationResult BeginSession(string username, string password, string challengeResponse, [MarshalAs(UnmanagedType.U1)] bool rememberMe, ApiRequestTag tag)
		{
			return Unavailable();
		}

		/// <summary>
		/// There is no session to end.
		/// </summary>
		public void EndSession(ApiRequestTag tag)
		{
			EndSession(EndAuthSessionStrategy.FullRevocation, tag);
		}

		/// <summary>
		/// There is no session to end, whatever the strategy.
		/// </summary>
		public void EndSession(EndAuthSessionStrategy strategy, ApiRequestTag tag)
		{
			AuthTraceLine("EndSession: no session");
		}

		/// <summary>
		/// There is no session to end and no licence to deactivate.
		/// </summary>
		public void EndSessionAndDeactivateLicence(ApiRequestTag tag)
		{
			EndSession(tag);
		}

		/// <summary>
		/// Without a session no account is upgraded.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool UpgradeAccount(string sourceForAnalytics)
		{
			return false;
		}

		/// <summary>
		/// Writes a line of the sign-in trace.
		/// </summary>
		public void AuthTraceLine(string line)
		{
			Trace.WriteLine(line, "Auth");
		}

		#endregion

		#region Account creation and purchases

		/// <summary>
		/// Creating an account is refused: the services are not reached.
		/// </summary>
		public ApiRequestCreationResult BeginAccountCreation(ApiRequestTag tag)
		{
			return Unavailable();
		}

		/// <summary>
		/// Creating an account is refused: the services are not reached.
		/// </summary>
		public ApiRequestCreationResult CompleteAccountCreation(string token, ApiRequestTag tag)
		{
			return Unavailable();
		}

		/// <summary>
		/// No store purchase is registered: the services are not reached.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool RegisterAppStorePurchaseForCurrentApp()
		{
			return false;
		}

		/// <summary>
		/// The program tells the services that it registered a purchase since it started; the
		/// services are not reached, so nothing notes it.
		/// </summary>
		public void SetPurchaseRegistrationCompletedForCurrentAppSinceLaunch()
		{
		}

		/// <summary>
		/// No receipt is exported: there is no registered purchase to export.
		/// </summary>
		public void ExportPurchaseReceipt(string productId, string accessToken, string emailAddress)
		{
			AuthTraceLine("ExportPurchaseReceipt: no registered purchase");
		}

		#endregion

		#region Teams

		/// <summary>
		/// No account, so no teams.
		/// </summary>
		public ObservableCollection<BrandSwitcherItem> GetTeamSwitcherItems()
		{
			return new ObservableCollection<BrandSwitcherItem>();
		}

		/// <summary>
		/// No account, so no team to switch to.
		/// </summary>
		public void SwitchTeam(string brandId)
		{
			AuthTraceLine("SwitchTeam: no session");
		}

		#endregion

		#region Configuration and help

		/// <summary>
		/// The web services' configuration overrides.
		/// </summary>
		public ConfigOverrideWrapper GetConfigOverride()
		{
			return WebServicesInterface.GetConfigOverride();
		}

		/// <summary>
		/// The help is served by the cloud services, which this build does not reach: the help
		/// page opens empty.
		/// </summary>
		public string GetHelpUrl()
		{
			return "about:blank";
		}

		/// <summary>
		/// The help is served by the cloud services, which this build does not reach: no topic
		/// has an address, and the help page opens empty.
		/// </summary>
		public string GetHelpUrlForTopic(string topic)
		{
			return GetHelpUrl();
		}

		/// <summary>
		/// No pack is installed from the cloud services, so no pack holds the category.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool FindPackWithLutCategoryUid(uint categoryUid, out Guid packGuid, out Guid resourceGuid)
		{
			packGuid = Guid.Empty;
			resourceGuid = Guid.Empty;
			return false;
		}

		#endregion

		#region Settings

		// The user's answer to the analytics consent prompt and the sync choices would go to the
		// services, which are not reached; the analytics answer is kept as the services keep it.

		private bool m_analyticsEnabled;

		public void SetAnalyticsEnabled([MarshalAs(UnmanagedType.U1)] bool enabled)
		{
			m_analyticsEnabled = enabled;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsAnalyticsEnabled()
		{
			return m_analyticsEnabled;
		}

		public void SetShouldSyncFavouriteFontFamilies([MarshalAs(UnmanagedType.U1)] bool shouldSync)
		{
		}

		public void SetShouldSyncFavouriteLensProfiles([MarshalAs(UnmanagedType.U1)] bool shouldSync)
		{
		}

		#endregion

		#region Usage events

		// The usage events would go to the cloud services; this build sends them nowhere.

		public void OnWelvilorAccountUpgradeComplete(WelvilorAccountUpgradeContext context)
		{
		}

		public void OnFeatureFinderWindowOpened()
		{
		}

		public void OnFeatureFinderSearchPerformed(string searchText)
		{
		}

		public void OnFeatureFinderResultSelected(string searchText, string resultText)
		{
		}

		public void OnStudioPageVisibilityChanged(uint pageUid, [MarshalAs(UnmanagedType.U1)] bool isVisible, string trigger, string searchQuery)
		{
		}

		public void OnStudioNameChanged(Guid studioId)
		{
		}

		public void OnStudioDescriptionChanged(Guid studioId)
		{
		}

		public void OnStudioIconChanged(Guid studioId)
		{
		}

		public void OnStudioColourChanged(Guid studioId)
		{
		}

		public void OnLessonDownloadStarted(Guid downloadProcessId, string description)
		{
		}

		public void OnBrandKitExpandVectorLayersSettingChanged([MarshalAs(UnmanagedType.U1)] bool oldValue, [MarshalAs(UnmanagedType.U1)] bool newValue)
		{
		}

		#endregion

		#region Notification data

		// The cloud services' notifications carry the tag, address, token and error of the
		// request they answer. This build raises none of them (no request is ever made), so a
		// notification reaching these belongs to no request: the empty tag, no address, no
		// token, and the services-unavailable error.

		public static ApiRequestTag Tag(EventArgs e)
		{
			return ApiRequestTag.Empty();
		}

		public static string Uri(EventArgs e)
		{
			return null;
		}

		public static string Token(EventArgs e)
		{
			return null;
		}

		public static ErrorInfoWrapper GetErrorInfo(EventArgs e)
		{
			return WebServicesInterface.UnavailableError();
		}

		#endregion

		/// <summary>
		/// The language tag to put in a store or account page address, as the web services give it.
		/// </summary>
		public static string SanitiseLocaleForStore(string ietfLanguageTag)
		{
			return WebServicesInterface.SanitiseLocaleForStore(ietfLanguageTag);
		}

		private ApiRequestCreationResult Unavailable()
		{
			return new ApiRequestCreationResult(WebServicesInterface.UnavailableError());
		}
	}
}
