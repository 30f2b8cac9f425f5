/*
 * Handler signature that receives the sender and a CloudSvcsBeginAccountCreationSucceededEventArgs
 * payload.
 */
namespace Velmelia.Interop.Persona
{
    public delegate void CloudSvcsBeginAccountCreationSucceededHandler(
            object sender,
            CloudSvcsBeginAccountCreationSucceededEventArgs e);
}
