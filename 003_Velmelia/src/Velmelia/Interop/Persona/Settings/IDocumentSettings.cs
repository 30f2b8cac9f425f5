/*
 * Declares a settings contract that extends ISettings with defaults for new documents: type,
 * colour, units, resolution, size, margins, anchoring and page layout, each typed as nullable so
 * that any one may hold no value.
 */
namespace Velmelia.Interop.Persona.Settings
    {
    public interface IDocumentSettings : ISettings
        {
        int? DefaultDocumentSize { get; set; }
        int? NewDocType { get; set; }
        int? NewDocColourFormat { get; set; }
        int? NewDocColourProfile { get; set; }
        int? NewDocPreset { get; set; }
        int? NewDocUnitType { get; set; }
        double? NewDocDPI { get; set; }
        double? NewDocViewDPI { get; set; }
        double? NewDocWidth { get; set; }
        double? NewDocHeight { get; set; }
        double? NewDocMarginLeft { get; set; }
        double? NewDocMarginTop { get; set; }
        double? NewDocMarginRight { get; set; }
        double? NewDocMarginBottom { get; set; }
        /// <summary>
        /// The margin switch is separate from the four edge values, so those values can stay set
        /// while this flag is false or null.
        /// </summary>
        bool? NewDocHasMargins { get; set; }
        bool? NewDocTransparent { get; set; }
        bool? NewDocLock { get; set; }
        int? NewDocAnchor { get; set; }
        int? NewDocRescale { get; set; }
        int? NewDocResample { get; set; }
        bool? NewDocFacingPages { get; set; }
        bool? NewDocStartOnDoubleSpread { get; set; }
        bool? NewDocVerticalPageStack { get; set; }
        }
    }
