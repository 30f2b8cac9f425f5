/*
 * Handler signature taking a sender object and a ResolvedFontsNotificationEventArgs payload.
 */
namespace Velmelia.Interop.Persona
{
	public unsafe delegate void ResolvedFontsNotificationHandler(object sender, ResolvedFontsNotificationEventArgs e);
}
