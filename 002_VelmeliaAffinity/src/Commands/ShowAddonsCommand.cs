using Velmelia.Affinity;
using Velmelia.Interop.Persona.Services;
using CloudServicesHelpers = Velmelia.Interop.Persona.Services.CloudServicesHelpers;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Opens the add-ons and extensions page.
    /// </summary>
    public class ShowAddonsCommand : ShowUrlWithTrackingCommand
    {
        /// <summary>
        /// Tracked under the Addons page id when opened.
        /// </summary>
        public ShowAddonsCommand() : base(Application.Current.AddonsUrl, CloudServicesHelpers.TrackedWebPageId.Addons)
        {
        }
    }
}
