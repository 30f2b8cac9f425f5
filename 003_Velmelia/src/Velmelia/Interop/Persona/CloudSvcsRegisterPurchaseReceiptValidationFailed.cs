/*
 * Handler signature that receives the sender and a
 * CloudSvcsRegisterPurchaseReceiptValidationFailedEventArgs payload for subscribers.
 */
namespace Velmelia.Interop.Persona
{
    public delegate void CloudSvcsRegisterPurchaseReceiptValidationFailedHandler(
        object                                                   sender,
        CloudSvcsRegisterPurchaseReceiptValidationFailedEventArgs e);
}
