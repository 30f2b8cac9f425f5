/*
 * Handler signature that receives the sender and a
 * CloudSvcsRegisterPurchaseReceiptValidationAccessTokenReceivedEventArgs payload for subscribers.
 */
namespace Velmelia.Interop.Persona
{
    public delegate void CloudSvcsRegisterPurchaseReceiptValidationAccessTokenReceivedHandler(
        object                                                        sender,
        CloudSvcsRegisterPurchaseReceiptValidationAccessTokenReceivedEventArgs e);
}
