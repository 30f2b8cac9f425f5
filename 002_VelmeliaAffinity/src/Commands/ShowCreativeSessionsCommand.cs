/*
 * Opens the creative sessions page by passing a URL and a tracked page id to
 * ShowUrlWithTrackingCommand.
 */
using Velmelia.Affinity;
using Velmelia.Interop.Persona.Services;
using CloudServicesHelpers = Velmelia.Interop.Persona.Services.CloudServicesHelpers;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Opens the creative sessions page.
    /// </summary>
    public class ShowCreativeSessionsCommand : ShowUrlWithTrackingCommand
    {
        /// <summary>
        /// CreateSessionsUrl is read once, when the command is constructed.
        /// </summary>
        public ShowCreativeSessionsCommand() : base(Application.Current.CreateSessionsUrl, CloudServicesHelpers.TrackedWebPageId.CreativeSessions)
        {
        }
    }
}
