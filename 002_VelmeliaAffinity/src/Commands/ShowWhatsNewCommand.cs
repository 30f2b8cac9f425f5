/*
 * Opens the what's new page through ShowUrlWithTrackingCommand.
 */
using Velmelia.Affinity;
using Velmelia.Interop.Persona.Services;
using CloudServicesHelpers = Velmelia.Interop.Persona.Services.CloudServicesHelpers;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Opens the what's new page.
    /// </summary>
    public class ShowWhatsNewCommand : ShowUrlWithTrackingCommand
    {
        /// <summary>
        /// Unlike the other page commands, this one passes the application's ShortName ahead of the
        /// URL and page id.
        /// </summary>
        public ShowWhatsNewCommand() : base(Application.Current.ShortName, Application.Current.WhatsNewUrl, CloudServicesHelpers.TrackedWebPageId.WhatsNew)
        {
        }
    }
}
