/*
 * Handler signature that receives the sender and a CloudSvcsRegisterPurchaseCompleteEventArgs
 * payload.
 */
namespace Velmelia.Interop.Persona
{
    public delegate void CloudSvcsRegisterPurchaseCompleteHandler(object sender, CloudSvcsRegisterPurchaseCompleteEventArgs e);
}
