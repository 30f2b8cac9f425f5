/*
 * Handler signature that receives the sender and a CloudSvcsCompleteAccountCreationFailedEventArgs
 * payload.
 */
namespace Velmelia.Interop.Persona
{
    public delegate void CloudSvcsCompleteAccountCreationFailedHandler(
            object sender,
            CloudSvcsCompleteAccountCreationFailedEventArgs e);
}
