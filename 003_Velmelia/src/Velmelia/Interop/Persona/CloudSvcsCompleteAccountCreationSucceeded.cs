/*
 * Handler signature that receives the sender and a
 * CloudSvcsCompleteAccountCreationSucceededEventArgs payload for subscribers.
 */
namespace Velmelia.Interop.Persona
{
    public delegate void CloudSvcsCompleteAccountCreationSucceededHandler(
            object                                           sender,
            CloudSvcsCompleteAccountCreationSucceededEventArgs e);
}
