/*
 * Opens the SDK documentation URL through ShowUrlWithTrackingCommand, tagged with the
 * SdkDocumentation tracking id.
 */
using Velmelia.Affinity;
using Velmelia.Interop.Persona.Services;
using CloudServicesHelpers = Velmelia.Interop.Persona.Services.CloudServicesHelpers;

namespace Velmelia.Affinity.Commands
{
    public class ShowSdkDocumentationCommand : ShowUrlWithTrackingCommand
    {
        /// <summary>
        /// The name and URL are read from Application.Current once, when the command is
        /// constructed.
        /// </summary>
        public ShowSdkDocumentationCommand() : base(Application.Current.ShortName, Application.Current.SdkDocumentationUrl, CloudServicesHelpers.TrackedWebPageId.SdkDocumentation)
        {
        }

    }
}
