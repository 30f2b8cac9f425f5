// Stands in for the native engine: the detections page hears the engine's notifications, has the
// engine tell whether one concerns the detections of the current document, reads them again (and
// whether the detection model is missing), and selects the detection that is clicked. The engine
// is not here: the document has no detection, so the list keeps what it holds and a click selects
// nothing.

namespace Velmelia.Interop.Persona.Data
{
    public partial class DetectionsPageDataSource
    {
        private void OnNotify(object sender, NotificationEventArgs e)
        {
        }

        private void OnDetectionsChanged()
        {
        }

        private void OnSelectDetection(object parameter)
        {
        }
    }
}
