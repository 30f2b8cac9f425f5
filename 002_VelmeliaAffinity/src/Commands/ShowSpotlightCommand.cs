using Velmelia.Affinity;
using Velmelia.Interop.Persona.Services;
using CloudServicesHelpers = Velmelia.Interop.Persona.Services.CloudServicesHelpers;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Opens the spotlight page.
    /// </summary>
    public class ShowSpotlightCommand : ShowUrlWithTrackingCommand
    {
        /// <summary>
        /// Tracked under the Spotlight page id when opened.
        /// </summary>
        public ShowSpotlightCommand() : base(Application.Current.SpotlightUrl, CloudServicesHelpers.TrackedWebPageId.Spotlight)
        {
        }
    }
}
