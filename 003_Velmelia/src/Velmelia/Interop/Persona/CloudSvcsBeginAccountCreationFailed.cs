/*
 * Handler signature that receives the sender and a CloudSvcsBeginAccountCreationFailedEventArgs
 * payload.
 */
namespace Velmelia.Interop.Persona
{
    public delegate void CloudSvcsBeginAccountCreationFailedHandler(
            object sender,
            CloudSvcsBeginAccountCreationFailedEventArgs e);
}
