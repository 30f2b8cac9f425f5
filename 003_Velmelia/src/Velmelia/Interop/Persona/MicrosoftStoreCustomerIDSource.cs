/*
 * Abstract contract for getting Microsoft Store customer IDs asynchronously from an access token
 * and affinity ID, plus a debug ID and a per-product universal-purchase check.
 */
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace Velmelia.Interop.Persona
{
    public class GetCustomerIDResult
    {
        public string customerID;
        public string errorMessage;
    }

    public abstract class MicrosoftStoreCustomerIDSource
    {
        public MicrosoftStoreCustomerIDSource()
        {
        }

        public abstract Task<GetCustomerIDResult> GetCustomerID(string accessToken, string affinityID);
        public abstract string GetDebugCustomerID();
        /// <summary>
        /// The bool result is marshalled as a one-byte value.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool AppStorePurchaseIsUniversal(string productID);
    }
}
