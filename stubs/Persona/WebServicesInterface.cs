// Stands in for the maker's web services, which this build does not reach: no session, no account, no update.
using System;
using System.Net;
using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.Services.CloudServicesHelpers;
using Velmelia.Interop.Persona.WebServicesHelpers;

namespace Velmelia.Interop.Persona
{
	/// <summary>
	/// The program's way to the maker's web services: the account session, product registration,
	/// entitlements, the sign-in dialog's text and the update check. This build reaches none of
	/// them, so it stands in for them: there is no session and no account, registration and
	/// sign-out fail at once saying so, no entitlement is held, the update check finds no update,
	/// and no registration notification is ever raised. What is local stays real: the
	/// registration reminders, the system proxy query and the operating system's name; the
	/// embedded browser is not blacklisted.
	/// </summary>
	public class WebServicesInterface
	{
		/// <summary>
		/// The error code of every request: the web services are not reached.
		/// </summary>
		public const string ServicesUnavailableCode = "client.services-unavailable";

		private static bool s_registrationReminderSet;

		#region Embedded browser blacklist

		/// <summary>
		/// Open while the embedded browser is in use. No session of it is recorded here, so there
		/// is nothing to end.
		/// </summary>
		public sealed class FeatureBlacklistSession : IDisposable
		{
			public void Dispose()
			{
			}
		}

		/// <summary>
		/// The embedded browser is not blacklisted.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool EmbeddedBrowserIsBlacklisted()
		{
			return false;
		}

		/// <summary>
		/// Opens a session of the embedded browser; dispose it when the browser is done with.
		/// </summary>
		public FeatureBlacklistSession MakeEmbeddedBrowserBlacklistSession()
		{
			return new FeatureBlacklistSession();
		}

		#endregion

		#region Updates

		/// <summary>
		/// Asks the web services for an update of this program. They are not reached, so no
		/// update is found: null.
		/// </summary>
		public AppUpdateInfo CheckForUpdate()
		{
			return null;
		}

		#endregion

		#region Session and account

		/// <summary>
		/// Signed out: there is never a session.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool HasSession()
		{
			return false;
		}

		/// <summary>
		/// No account, so no entitlement.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool HasEntitlement(string entitlement)
		{
			return false;
		}

		/// <summary>
		/// No account, so no fonts.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool HasFonts()
		{
			return false;
		}

		public static string GetAccountName()
		{
			return null;
		}

		public static string GetAccountEmailAddress()
		{
			return null;
		}

		public static string GetAccountManagementUri()
		{
			return null;
		}

		/// <summary>
		/// Whether a sign-out ignores the content kept for the account (true) or keeps it; there is
		/// no session to sign out of, so nothing takes the choice.
		/// </summary>
		public static void SetContentAccountRetentionMode([MarshalAs(UnmanagedType.U1)] bool ignoreSessionRetention)
		{
		}

		/// <summary>
		/// Signing out fails: there is no session and the services are not reached.
		/// </summary>
		public static Tuple<bool, ErrorInfoWrapper> Deauthenticate()
		{
			return Unavailable();
		}

		#endregion

		#region Registration

		/// <summary>
		/// Registration fails at once: the services are not reached.
		/// </summary>
		public static Tuple<bool, ErrorInfoWrapper> BeginRegistration(PurchaseSource source, string licenceKey)
		{
			return Unavailable();
		}

		/// <summary>
		/// Registration fails at once: the services are not reached.
		/// </summary>
		public static Tuple<bool, ErrorInfoWrapper> CompleteRegistration(uint tag, string continuationToken)
		{
			return Unavailable();
		}

		/// <summary>
		/// Asks to be reminded to register later.
		/// </summary>
		public static void SetRegistrationReminder()
		{
			s_registrationReminderSet = true;
		}

		/// <summary>
		/// No reminder to register is shown again.
		/// </summary>
		public static void DisableRegistrationReminders()
		{
			s_registrationReminderSet = false;
		}

		/// <summary>
		/// True once the user has asked to be reminded later.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool HasAtLeastOneRegistrationReminderBeenShown()
		{
			return s_registrationReminderSet;
		}

		// The registration notifications carry the address, token, tag and error of the request
		// they answer. This build raises none of them (no request is ever made), so a
		// notification reaching these belongs to no request: no address, no token, the tag of no
		// call (uint.MaxValue, which no issued tag equals until the counter wraps), and the
		// services-unavailable error.

		public static string Uri(EventArgs args)
		{
			return null;
		}

		public static string RegistrationToken(EventArgs args)
		{
			return null;
		}

		public static uint Tag(EventArgs args)
		{
			return uint.MaxValue;
		}

		public static ErrorInfoWrapper GetErrorInfo(EventArgs args)
		{
			return UnavailableError();
		}

		#endregion

		#region Configuration and text

		/// <summary>
		/// No overrides.
		/// </summary>
		public static ConfigOverrideWrapper GetConfigOverride()
		{
			return new ConfigOverrideWrapper();
		}

		/// <summary>
		/// The introduction text is given by the services, which are not reached: no text.
		/// </summary>
		public static IntroPageMarketingCopySetWrapper GetMarketingCopySet()
		{
			return new IntroPageMarketingCopySetWrapper { incentives = new System.Collections.Generic.List<string>() };
		}

		/// <summary>
		/// The introduction text for a beta is given by the services, which are not reached: no
		/// text.
		/// </summary>
		public static IntroPageMarketingCopySetWrapper GetMarketingCopySetForBeta()
		{
			return GetMarketingCopySet();
		}

		/// <summary>
		/// The language tag to put in a registration page address. The services that would
		/// narrow it to the locales they serve are not reached, so the tag is given as it is.
		/// </summary>
		public static string SanitiseLocaleForStore(string ietfLanguageTag)
		{
			return ietfLanguageTag;
		}

		/// <summary>
		/// True when the system's proxy settings send requests for uri through a proxy.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool IsSystemConfiguredToUseLocalProxyFor(string uri)
		{
			if (!System.Uri.TryCreate(uri, UriKind.Absolute, out Uri address))
			{
				return false;
			}
			IWebProxy proxy = WebRequest.GetSystemWebProxy();
			return proxy != null && !proxy.IsBypassed(address);
		}

		/// <summary>
		/// The operating system's name and version.
		/// </summary>
		public static string GetOsAndVersion()
		{
			return RuntimeInformation.OSDescription;
		}

		/// <summary>
		/// The machine's hardware id is read only to be sent to the services, which are not
		/// reached: none is read.
		/// </summary>
		public static string GetSystemUuid()
		{
			return null;
		}

		#endregion

		internal static ErrorInfoWrapper UnavailableError()
		{
			return new ErrorInfoWrapper(ServicesUnavailableCode, "The web services cannot be reached from this build.", null);
		}

		private static Tuple<bool, ErrorInfoWrapper> Unavailable()
		{
			return Tuple.Create(false, UnavailableError());
		}
	}
}
