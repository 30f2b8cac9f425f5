using System;
using System.ComponentModel;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// A view onto a document: what it shows, the tool working in it and how it is zoomed.
    /// </summary>
    public interface IDocumentView : INotifyPropertyChanged
    {
        /// <summary>
        /// The document shown in the view.
        /// </summary>
        Document Document { get; }

        /// <summary>
        /// The control that renders the view.
        /// </summary>
        DocumentRenderControl RenderControl { get; }

        /// <summary>
        /// The tool working in the view.
        /// </summary>
        Tool Tool { get; }

        /// <summary>
        /// The type of the tool working in the view; setting it selects another tool.
        /// </summary>
        ToolType ToolType { get; set; }

        ViewMode ViewMode { get; set; }

        RenderPreviewMode ActiveRenderPreviewMode { get; set; }

        bool ActiveRenderPreviewGreyscale { get; set; }

        bool ActiveRenderPreviewDrawEffects { get; set; }

        /// <summary>
        /// The zoom factor of the view.
        /// </summary>
        double Zoom { get; set; }

        /// <summary>
        /// The zoom factor as shown to the user.
        /// </summary>
        double DisplayZoom { get; }

        /// <summary>
        /// The exposure the view is shown at, in stops; 0 shows the document as it is.
        /// </summary>
        double Exposure { get; }

        /// <summary>
        /// Raised once the view has its document laid out and can be drawn.
        /// </summary>
        event EventHandler Ready;

        /// <summary>
        /// True while the view shows the overlay.
        /// </summary>
        bool IsOverlayVisible(OverlayType overlay);

        void SetOverlayVisible(OverlayType overlay, bool visible);

        void ShowTool();
        void HideTool();

        void ZoomIn();
        void ZoomOut();
        void ZoomInTablet();
        void ZoomOutTablet();
        void ZoomToFit();
        void ZoomToWidth();
        void ZoomToSelection();
        void ZoomToDocument();
        void ZoomToActualSize();
        void ZoomToPixelSize();
        void ZoomTo50();
        void ZoomTo100();
        void ZoomTo150();
        void ZoomTo200();
        void ZoomTo400();
        void ZoomTo800();
        void ResetRotation();

        /// <summary>
        /// Turns the view by the angle, in radians; a positive angle turns it clockwise.
        /// </summary>
        void RotateBy(double radians);
    }
}
