namespace Velmelia.Interop.Persona.Services
{
    /// <summary>
    /// The subscriber lists of the hub's events whose data names the document they concern.
    /// </summary>
    public partial class InteropService
    {
        private PackageSaveFailedNotificationHandler packageSaveFailedSubscribers;
        private RecommendSpecificToolNotificationHandler recommendSpecificToolHandler;
        private SuperResolutionPreviewResolutionChangedNotificationHandler superResolutionPreviewResolutionChangedHandler;
    }
}
