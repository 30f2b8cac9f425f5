using Velmelia.Affinity;
using Velmelia.Interop.Persona.Services;
using CloudServicesHelpers = Velmelia.Interop.Persona.Services.CloudServicesHelpers;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Opens the support forums page.
    /// </summary>
    public class ShowSupportForumsCommand : ShowUrlWithTrackingCommand
    {
        /// <summary>
        /// Uses ForumUrl, tracked under the Forum page id.
        /// </summary>
        public ShowSupportForumsCommand() : base(Application.Current.ForumUrl, CloudServicesHelpers.TrackedWebPageId.Forum)
        {
        }
    }
}
