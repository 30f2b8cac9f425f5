/*
 * Handler signature that receives the sender and a CloudSvcsEnableEntitlementFailedEventArgs
 * payload.
 */
namespace Velmelia.Interop.Persona
{
    public delegate void CloudSvcsEnableEntitlementFailedHandler(object sender, CloudSvcsEnableEntitlementFailedEventArgs e);
}
