/*
 * Exposes the running application's native licence provider to managed code through static
 * pass-through methods. Each call fetches the application and its provider afresh and returns or
 * forwards the provider's answer unchanged, so no licence state is cached on the managed side.
 * InteropLicenceInfo is a plain field bag describing a licence's source, kind, status, holder and
 * key. The provider class is abstract and holds no fields, so it is used only through its statics.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Settings;

namespace Velmelia.Interop.Persona
{
	public class InteropLicenceInfo
	{
		public InteropLicenceSource			source;
		public InteropLicenceKind			kind;
		public InteropLicenceStatus			status;
		public InteropLicenceAbsenceReason	absenceReason;
		public InteropLicenceTimeLimited	timeLimited;
		public string						licensedTo;
		public string						productKey;
		/// <summary>
		/// Unsigned, so a negative count cannot be stored.
		/// </summary>
		public uint remainingDaysOfGrace;
	}

	public abstract class InteropLicenceProvider
	{
		public static unsafe bool CanCheckForUpdates()
		{
			return ApplicationWrapper.GetApplication()->GetLicenceProvider()->CanCheckForUpdates();
		}

		public static unsafe bool CanLinkAffinityID()
		{
			return ApplicationWrapper.GetApplication()->GetLicenceProvider()->CanLinkAffinityID();
		}

		public static unsafe bool CanUploadCrashReports()
		{
			return ApplicationWrapper.GetApplication()->GetLicenceProvider()->CanUploadCrashReports();
		}

		public static unsafe bool CanUseStock()
		{
			return ApplicationWrapper.GetApplication()->GetLicenceProvider()->CanUseStock();
		}

		public static unsafe void DeferredDeactivateAllLicences()
		{
			ApplicationWrapper.GetApplication()->GetLicenceProvider()->DeferredDeactivateAllLicences();
		}
		
		public static unsafe InteropLicenceInfo GetLicenceInfoForCurrentApp()
		{
			return ApplicationWrapper.GetApplication()->GetLicenceProvider()->GetLicenceInfoForCurrentApp();
		}

		/// <summary>
		/// Tells the user, in a message, which account the licence was checked for.
		/// </summary>
		public static void ShowLicenceCheck()
		{
			// Unlike the other members, this goes through Module1 rather than the application's
			// licence provider.
			Module1.ShowLicenceCheck();
		}

		public static unsafe bool HasDWGLicense()
		{
			return ApplicationWrapper.GetApplication()->GetLicenceProvider()->HasDWGLicense();
		}

		public static unsafe bool HasEntitlementToRunApplication()
		{
			return ApplicationWrapper.GetApplication()->GetLicenceProvider()->HasEntitlementToRunApplication();
		}

		/// <summary>
		/// Hands the store's purchase of the product, made by the store customer, to the engine's
		/// licence provider, which checks it.
		/// </summary>
		public static unsafe void UpdateAppStoreLicence(string productId, string customerId)
		{
			// Both strings are passed straight through without checks, so validating them is left
			// to the native side.
			ApplicationWrapper.GetApplication()->GetLicenceProvider()->UpdateAppStoreLicence(productId, customerId);
		}

		public static InteropAcquireLicenceState GetInitialState()
		{
			// Calls the native LicenceProvider type statically, so no application instance is
			// needed. The native value is cast to the managed enum by number, so the two enums
			// must keep matching values.
			return (InteropAcquireLicenceState)Affinity.LicenceProvider.GetInitialState();
		}
	};
}
