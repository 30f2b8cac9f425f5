/*
 * Handler signature that receives the sender and a CloudSvcsEnableEntitlementCompleteEventArgs
 * payload.
 */
namespace Velmelia.Interop.Persona
{
    public delegate void CloudSvcsEnableEntitlementCompleteHandler(object sender, CloudSvcsEnableEntitlementCompleteEventArgs e);
}
