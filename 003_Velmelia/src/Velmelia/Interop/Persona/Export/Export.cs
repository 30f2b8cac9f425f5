/*
 * Lists the output formats an export can target, with a separate choice between the two Windows
 * metafile variants.
 */
namespace Velmelia.Interop.Persona.Export
{
    public enum ExportFormat
    {
        PNG,
        JPEG,
        GIF,
        TIFF,
        PSD,
        PDF,
        SVG,
        WMF,
        EPS,
        EXR,
        HDR,
        TGA,
        Plugin,
        EPUB,
        DWG,
        DXF,
        FlowingEPub
    }

    public enum WMFExportFormat
    {
        WMF,
        EMF
    }
}
