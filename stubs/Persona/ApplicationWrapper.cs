// Stands in for the native engine's application object and its licence provider. The licence
// checks stay in force: the stand-in holds no licence, so the provider refuses every request and
// has no licence to deactivate.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal static unsafe class ApplicationWrapper
{
    private static readonly Affinity.Application* s_application = (Affinity.Application*)NativeMemory.AllocZeroed((nuint)sizeof(Affinity.Application));

    internal static Affinity.Application* GetApplication()
    {
        return s_application;
    }
}

namespace Affinity
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal unsafe struct Application
    {
        private static readonly LicenceProvider* s_licenceProvider = (LicenceProvider*)NativeMemory.AllocZeroed((nuint)sizeof(LicenceProvider));

        public LicenceProvider* GetLicenceProvider()
        {
            return s_licenceProvider;
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct LicenceProvider
    {
        public bool CanCheckForUpdates()
        {
            return false;
        }

        public bool CanLinkAffinityID()
        {
            return false;
        }

        public bool CanUploadCrashReports()
        {
            return false;
        }

        public bool CanUseStock()
        {
            return false;
        }

        public bool AllowsHardwareAcceleration()
        {
            return false;
        }

        public void DeferredDeactivateAllLicences()
        {
        }

        /// <summary>
        /// The licence of the running program: there is none, from no source, so it is not in
        /// force.
        /// </summary>
        public global::Velmelia.Interop.Persona.InteropLicenceInfo GetLicenceInfoForCurrentApp()
        {
            return new global::Velmelia.Interop.Persona.InteropLicenceInfo
            {
                source = global::Velmelia.Interop.Persona.InteropLicenceSource.None,
                kind = global::Velmelia.Interop.Persona.InteropLicenceKind.None,
                status = global::Velmelia.Interop.Persona.InteropLicenceStatus.Expired
            };
        }

        public bool HasDWGLicense()
        {
            return false;
        }

        public bool HasEntitlementToRunApplication()
        {
            return false;
        }

        /// <summary>
        /// A store purchase handed to the provider is refused: no licence is made from it.
        /// </summary>
        public void UpdateAppStoreLicence(string productId, string customerId)
        {
        }

        /// <summary>
        /// The state the licence flow starts in. The stand-in holds no licence, so the flow starts
        /// where the product key is asked for, the first state.
        /// </summary>
        public static int GetInitialState()
        {
            return 0;
        }
    }
}
