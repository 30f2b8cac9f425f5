// Stands in for the licence server, the store and the account server: refused, unpaid, signed out.
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.Services
{
    /// <summary>
    /// Stands in for the licence server, the store and the account server, which this build does
    /// not reach: the licence is refused, nothing is paid for and the user stays signed out. Every
    /// check of the program goes through it, so none of them passes.
    /// </summary>
    public class LicenceService : IService
    {
        /// <summary>
        /// The licence feature that DWG import needs.
        /// </summary>
        public const string DwgFeature = "DWG";

        /// <summary>
        /// The licence server refuses every licence.
        /// </summary>
        public bool IsLicensed => false;

        /// <summary>
        /// The state in which the product key dialog opens: no licence acquired.
        /// </summary>
        public InteropAcquireLicenceState AcquireLicenceState => default(InteropAcquireLicenceState);

        /// <summary>
        /// No licence, so no key.
        /// </summary>
        public string LicenceKey => null;

        /// <summary>
        /// Signed out.
        /// </summary>
        public bool IsSignedIn => false;

        /// <summary>
        /// The licence holds no feature.
        /// </summary>
        public bool HasFeature(string feature)
        {
            return false;
        }

        /// <summary>
        /// The account server refuses the sign-in.
        /// </summary>
        public bool SignIn(bool silent)
        {
            return false;
        }

        /// <summary>
        /// Signed out already.
        /// </summary>
        public void SignOut()
        {
        }

        /// <summary>
        /// Without a session no account is upgraded.
        /// </summary>
        public bool UpgradeAccount(string sourceForAnalytics)
        {
            return false;
        }
    }
}
