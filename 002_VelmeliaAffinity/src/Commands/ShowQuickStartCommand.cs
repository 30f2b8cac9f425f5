/*
 * Opens the quick start page by passing a URL and a tracked page id to ShowUrlWithTrackingCommand.
 */
using Velmelia.Affinity;
using Velmelia.Interop.Persona.Services;
using CloudServicesHelpers = Velmelia.Interop.Persona.Services.CloudServicesHelpers;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Opens the quick start page.
    /// </summary>
    public class ShowQuickStartCommand : ShowUrlWithTrackingCommand
    {
        /// <summary>
        /// QuickStartUrl is read once, at construction.
        /// </summary>
        public ShowQuickStartCommand() : base(Application.Current.QuickStartUrl, CloudServicesHelpers.TrackedWebPageId.QuickStart)
        {
        }
    }
}
