namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// The overlays that a document view can show over its document.
    /// </summary>
    public enum OverlayType
    {
        Bleed,
        ClipToSpread,
        Margins,
        Guides,
        Grid,
        PixelGrid,
        BaselineGrid,
        ColumnGuides,
        TextFlow,
        Hyperlinks,
        PageEdgesInPreview,
        Slices,
    }
}
