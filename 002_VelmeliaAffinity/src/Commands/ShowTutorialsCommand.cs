using Velmelia.Affinity;
using Velmelia.Interop.Persona.Services;
using CloudServicesHelpers = Velmelia.Interop.Persona.Services.CloudServicesHelpers;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Opens the tutorials page.
    /// </summary>
    public class ShowTutorialsCommand : ShowUrlWithTrackingCommand
    {
        /// <summary>
        /// Tracked under the LearningPortal page id when opened.
        /// </summary>
        public ShowTutorialsCommand() : base(Application.Current.TutorialsUrl, CloudServicesHelpers.TrackedWebPageId.LearningPortal)
        {
        }
    }
}
