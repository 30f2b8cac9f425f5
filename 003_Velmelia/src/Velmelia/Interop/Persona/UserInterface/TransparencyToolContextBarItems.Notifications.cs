namespace Velmelia.Interop.Persona.UserInterface {
    public partial class TransparencyToolContextBarItems {
        /// <summary>
        /// Changed node attributes can change the transparency that the items show, so the bar
        /// reads its items again.
        /// </summary>
        private void InteropService_NodesAttributesChangedNotification(object sender, NodesAttributesChangedNotificationEventArgs e) {
            ContextBarManager.Instance.RefreshItems();
        }

        /// <summary>
        /// A new document unit changes how the items' values are shown, so the bar reads its items
        /// again.
        /// </summary>
        private void InteropService_DocumentUnitChangedNotification(object sender, DocumentUnitChangedNotificationEventArgs e) {
            ContextBarManager.Instance.RefreshItems();
        }
    }
}
