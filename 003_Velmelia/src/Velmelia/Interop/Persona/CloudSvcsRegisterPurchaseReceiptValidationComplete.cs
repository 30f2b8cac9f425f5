/*
 * Handler signature that receives the sender and a
 * CloudSvcsRegisterPurchaseReceiptValidationCompleteEventArgs payload.
 */
namespace Velmelia.Interop.Persona
{
    public delegate void CloudSvcsRegisterPurchaseReceiptValidationCompleteHandler(
        object sender,
        CloudSvcsRegisterPurchaseReceiptValidationCompleteEventArgs e);
}
