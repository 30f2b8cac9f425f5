/*
 * Handler signature that receives the sender and a CloudSvcsRegisterPurchaseFailedEventArgs
 * payload.
 */
namespace Velmelia.Interop.Persona
{
    public delegate void CloudSvcsRegisterPurchaseFailedHandler(object sender, CloudSvcsRegisterPurchaseFailedEventArgs e);
}
