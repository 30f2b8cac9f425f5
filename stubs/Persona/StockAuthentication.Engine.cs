// Stands in for the native engine: the key that the engine holds for the stock photo services the
// stock page searches. The engine is not here and the stand-in holds no key, so a search sent
// with it is refused by the service.
namespace Velmelia.Interop.Persona.Data
{
    public partial class StockAuthentication
    {
        public static string GetDepositPhotoClientId()
        {
            return string.Empty;
        }
    }
}
