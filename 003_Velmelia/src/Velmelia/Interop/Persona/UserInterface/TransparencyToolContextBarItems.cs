/*
 * Supplies the context bar items for the vector transparency tool, subscribing to node attribute
 * and document unit change notifications from the interop service when initialised.
 */
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.UserInterface {
    public partial class TransparencyToolContextBarItems : ContextBarItems {
        public override void Initialise(IServiceProvider serviceProvider) {
            var interopService = serviceProvider.GetService<InteropService>();
            // Each call to Initialise adds one more subscription to each event, so repeated calls
            // make each handler run once per call.
            interopService.NodesAttributesChangedNotification += InteropService_NodesAttributesChangedNotification;
            interopService.DocumentUnitChangedNotification += InteropService_DocumentUnitChangedNotification;
        }

        public override ToolType GetPreferredToolType() {
            return ToolType.VectorTransparency;
        }
    }
}
