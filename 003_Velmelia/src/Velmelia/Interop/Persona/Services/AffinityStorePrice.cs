/*
 * Holds a formatted price string and a purchase URL. Both are set once by the constructor and
 * exposed only through get-only properties.
 */
namespace Velmelia.Interop.Persona.Services
{
    public class AffinityStorePrice
    {
        public AffinityStorePrice(string formattedPrice, string purchaseURL)
        {
            m_formattedPrice = formattedPrice;
            m_purchaseURL = purchaseURL;
        }

        public string FormattedPrice
        {
            get { return m_formattedPrice; }
        }

        public string PurchaseURL
        {
            get { return m_purchaseURL; }
        }

        private string m_formattedPrice;
        private string m_purchaseURL;
    }
}
