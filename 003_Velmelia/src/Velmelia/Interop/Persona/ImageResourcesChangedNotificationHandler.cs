/*
 * Handler signature that receives the sender and an ImageResourcesChangedNotificationEventArgs
 * payload.
 */
namespace Velmelia.Interop.Persona
{
    public delegate void ImageResourcesChangedNotificationHandler(object sender, ImageResourcesChangedNotificationEventArgs e);
}
