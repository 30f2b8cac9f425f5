/*
 * Handler signature that receives the sender and a CloudSvcsPricesChangedEventArgs payload.
 */
namespace Velmelia.Interop.Persona
{
    public delegate void CloudSvcsPricesChangedHandler(object sender, CloudSvcsPricesChangedEventArgs e);
}
