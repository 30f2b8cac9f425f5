/*
 * Exposes localized user interface text as static read-only string properties, each of which asks
 * the shared ResourceManager for the entry whose key matches the property name and passes
 * resourceCulture as the culture. No value is stored alongside these getters, and every read
 * performs a fresh lookup, so a change to resourceCulture or to the thread's UI culture shows up
 * on the next access. The strings cover export option labels, export presets, purchase receipt
 * export messages, the timelapse export dialog, EXR bit depth and compression names, launch and
 * write failure messages, deep link fallback text and the feedback submission dialog. Every getter
 * depends on the static ResourceManager and resourceCulture members of StringTable being usable
 * before the first property is read.
 */
namespace Velmelia.Affinity.Resources {
    public partial class StringTable {
        
        /// <summary>
        /// GetString matches keys case-sensitively unless the manager's IgnoreCase is set. If the
        /// entry is missing for the requested culture, it falls back through the parent cultures to
        /// the neutral resources. If no resource set holds the key, it returns null, so a mistyped
        /// literal shows up as null text rather than as an exception. If no resources can be found
        /// at all, including neutral ones, GetString throws MissingManifestResourceException
        /// instead.
        /// </summary>
        public static string ExportOptionsPropertyLabel_DownsampleAboveDpi {
            get {
                // When resourceCulture is null, ResourceManager uses the calling thread's
                // CurrentUICulture. In that case the same getter can return different text on
                // threads with different UI cultures.
                return ResourceManager.GetString("ExportOptionsPropertyLabel_DownsampleAboveDpi", resourceCulture);
            }
        }
        
        /// <summary>
        /// The property name and the key literal are kept identical. The lookup depends only on the
        /// literal, so renaming the property alone still works, but editing the literal alone
        /// breaks the match with the resource entry.
        /// </summary>
        public static string ExportOptionsPropertyLabel_DxfIsBinary {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_DxfIsBinary", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_DxfPrecision {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_DxfPrecision", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each of these getters returns display text only. Nothing in this class reads, stores or
        /// validates the export option that the text labels, so the link between a label and its
        /// setting exists only through the key name.
        /// </summary>
        public static string ExportOptionsPropertyLabel_EmbedICCProfile {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_EmbedICCProfile", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_EmbedMetadata {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_EmbedMetadata", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_EnhancedMetafile {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_EnhancedMetafile", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_EpsHonourSpotColours {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_EpsHonourSpotColours", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_EpsMinimiseSize {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_EpsMinimiseSize", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_EpsPostscriptLevel {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_EpsPostscriptLevel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The EPub keys in this group mix the capitalizations EPub and EPUB, for example
        /// EPubCoverPage and EPUBCoverPageFile. Because keys match case-sensitively by default,
        /// each literal must keep its exact casing to find its entry. Making the casing uniform in
        /// the code without changing the resource keys would make those getters return null.
        /// </summary>
        public static string ExportOptionsPropertyLabel_EPubConvertBulletListsToText {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_EPubConvertBulletListsToText", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_EPubConvertNumberedListsToText {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_EPubConvertNumberedListsToText", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_EPubCoverPage {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_EPubCoverPage", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_EPubCoverPageAltText {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_EPubCoverPageAltText", resourceCulture);
            }
        }
        
        /// <summary>
        /// This literal uses the capitalization EPUB rather than EPub. It must stay as written to
        /// match its resource entry under the default case-sensitive lookup.
        /// </summary>
        public static string ExportOptionsPropertyLabel_EPUBCoverPageFile {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_EPUBCoverPageFile", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_EPUBCoverPageNum {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_EPUBCoverPageNum", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_EPUBCoverPageSelection {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_EPUBCoverPageSelection", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_EPubCoverPageType {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_EPubCoverPageType", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_EPubGenerateCSS {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_EPubGenerateCSS", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_EPubPaginationSource {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_EPubPaginationSource", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_EPubPaginationSourceType {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_EPubPaginationSourceType", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_EPubPreserveLocalOverrides {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_EPubPreserveLocalOverrides", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_EPubRemoveLineBreaks {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_EPubRemoveLineBreaks", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like EPUBCoverPageFile, this key uses the EPUB capitalization. Its literal must match
        /// the resource entry character for character.
        /// </summary>
        public static string ExportOptionsPropertyLabel_EPUBTextDpi {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_EPUBTextDpi", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_ExrColourSpaceFromName {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_ExrColourSpaceFromName", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_ExrCompressionMethod {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_ExrCompressionMethod", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_ExrIncludeUnknownLayerTypes {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_ExrIncludeUnknownLayerTypes", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_ExrLayeredMode {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_ExrLayeredMode", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_ExrPixel32BitImage {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_ExrPixel32BitImage", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_ExrPixel32BitOther {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_ExrPixel32BitOther", resourceCulture);
            }
        }
        
        /// <summary>
        /// The literal must match the resource key character for character, including its spelling.
        /// Changing it in only the getter or only the resource entry makes the lookup return null.
        /// </summary>
        public static string ExportOptionsPropertyLabel_ExrPixel32BitSpacial {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_ExrPixel32BitSpacial", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_IccProfile {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_IccProfile", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_IsDownsample {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_IsDownsample", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_IsIncludeBleed {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_IsIncludeBleed", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_IsUseRasteriseDpi {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_IsUseRasteriseDpi", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_Lossless {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_Lossless", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_Matte {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_Matte", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_PaletteSize {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PaletteSize", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_PaletteType {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PaletteType", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_Palettise {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_Palettise", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_PdfAllowAdvancedFeatures {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PdfAllowAdvancedFeatures", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_PdfAllowContentCopying {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PdfAllowContentCopying", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_PdfAllowContentModification {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PdfAllowContentModification", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_PdfAllowPrinting {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PdfAllowPrinting", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_PdfColourSpace {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PdfColourSpace", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_PdfCompatibility {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PdfCompatibility", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_PdfConvertImageColourSpaces {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PdfConvertImageColourSpaces", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_PdfEmbedFonts {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PdfEmbedFonts", resourceCulture);
            }
        }
        
        /// <summary>
        /// Although several keys in this stretch mention passwords, every getter here returns label
        /// or message text from the resources. No password value passes through this class.
        /// </summary>
        public static string ExportOptionsPropertyLabel_PdfEncryptionMessage {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PdfEncryptionMessage", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_PdfHonourSpotColours {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PdfHonourSpotColours", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_PdfIsDrawColourBars {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PdfIsDrawColourBars", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_PdfIsDrawCropMarks {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PdfIsDrawCropMarks", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_PdfIsDrawPageInfo {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PdfIsDrawPageInfo", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_PdfIsDrawPrintersMarks {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PdfIsDrawPrintersMarks", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_PdfIsDrawRegistrationMarks {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PdfIsDrawRegistrationMarks", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_PdfIsExportBookmarks {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PdfIsExportBookmarks", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_PdfIsExportHyperlinks {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PdfIsExportHyperlinks", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_PdfIsExportInvisibleLayers {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PdfIsExportInvisibleLayers", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_PdfIsExportLayers {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PdfIsExportLayers", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_PdfIsOverprintBlack {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PdfIsOverprintBlack", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_PdfIsSubsetFonts {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PdfIsSubsetFonts", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_PdfMasterPassword {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PdfMasterPassword", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_PdfPassword {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PdfPassword", resourceCulture);
            }
        }
        
        /// <summary>
        /// PdfPassword15, PdfPassword16, PdfPassword20 and PdfPasswordX are four separate resource
        /// entries, so each can be translated on its own even though their keys differ only by
        /// suffix.
        /// </summary>
        public static string ExportOptionsPropertyLabel_PdfPassword15 {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PdfPassword15", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_PdfPassword16 {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PdfPassword16", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_PdfPassword20 {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PdfPassword20", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_PdfPasswordX {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PdfPasswordX", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_PdfRequireMasterPassword {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PdfRequireMasterPassword", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_PdfRequireUserPassword {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PdfRequireUserPassword", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_PdfTaggedPdf {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PdfTaggedPdf", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_PdfUserPassword {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PdfUserPassword", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_PixelFormat {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PixelFormat", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_PreviewExport {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PreviewExport", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_Progressive {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_Progressive", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_PsdAdjustments {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PsdAdjustments", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_PsdBlending {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PsdBlending", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_PsdCompatibilityMode {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PsdCompatibilityMode", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_PsdFlattenLayers {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PsdFlattenLayers", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_PsdGradients {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PsdGradients", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_PsdLayerEffects {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PsdLayerEffects", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_PsdLines {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PsdLines", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_PsdSmallestFileSizes {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_PsdSmallestFileSizes", resourceCulture);
            }
        }
        
        /// <summary>
        /// Repeated reads are inexpensive, because ResourceManager caches the resource set for a
        /// culture after first loading it. Later calls are lookups in that cached set rather than
        /// new reads of the resource data.
        /// </summary>
        public static string ExportOptionsPropertyLabel_Quality {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_Quality", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_RasteriseDpi {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_RasteriseDpi", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_RasterisePolicy {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_RasterisePolicy", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_Resampler {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_Resampler", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_SvgAllowHexColours {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_SvgAllowHexColours", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_SvgCanUseTilePatterns {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_SvgCanUseTilePatterns", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_SvgFlattenTransforms {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_SvgFlattenTransforms", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_SvgIncludeNewlines {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_SvgIncludeNewlines", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_SvgIsSetViewBox {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_SvgIsSetViewBox", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_SvgTextLongerSpans {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_SvgTextLongerSpans", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_TextAsCurves {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_TextAsCurves", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_TiffCompressionMethod {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_TiffCompressionMethod", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_UserPalette {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_UserPalette", resourceCulture);
            }
        }
        
        public static string ExportOptionsPropertyLabel_VectorQuality {
            get {
                return ResourceManager.GetString("ExportOptionsPropertyLabel_VectorQuality", resourceCulture);
            }
        }
        
        /// <summary>
        /// Preset strings are fetched the same way as the option labels. If a caller passes one of
        /// them to string.Format, the placeholders in every culture's text must agree with the
        /// arguments supplied, or string.Format throws FormatException.
        /// </summary>
        public static string ExportPresets_DeletePreset {
            get {
                return ResourceManager.GetString("ExportPresets_DeletePreset", resourceCulture);
            }
        }
        
        public static string ExportPresets_PresetName {
            get {
                return ResourceManager.GetString("ExportPresets_PresetName", resourceCulture);
            }
        }
        
        public static string ExportPresets_ReplacePreset {
            get {
                return ResourceManager.GetString("ExportPresets_ReplacePreset", resourceCulture);
            }
        }
        
        /// <summary>
        /// The error, timeout and wait-caption strings for receipt export are plain resource text.
        /// Nothing here reports or detects those conditions, so choosing which message to show is
        /// left entirely to the caller.
        /// </summary>
        public static string ExportPurchaseReceipt_Error {
            get {
                return ResourceManager.GetString("ExportPurchaseReceipt_Error", resourceCulture);
            }
        }
        
        public static string ExportPurchaseReceipt_InternalErrorExporting {
            get {
                return ResourceManager.GetString("ExportPurchaseReceipt_InternalErrorExporting", resourceCulture);
            }
        }
        
        public static string ExportPurchaseReceipt_InternalErrorPreparing {
            get {
                return ResourceManager.GetString("ExportPurchaseReceipt_InternalErrorPreparing", resourceCulture);
            }
        }
        
        public static string ExportPurchaseReceipt_ServiceError {
            get {
                return ResourceManager.GetString("ExportPurchaseReceipt_ServiceError", resourceCulture);
            }
        }
        
        public static string ExportPurchaseReceipt_TimedOut {
            get {
                return ResourceManager.GetString("ExportPurchaseReceipt_TimedOut", resourceCulture);
            }
        }
        
        public static string ExportPurchaseReceipt_Title {
            get {
                return ResourceManager.GetString("ExportPurchaseReceipt_Title", resourceCulture);
            }
        }
        
        public static string ExportPurchaseReceipt_WaitCaption {
            get {
                return ResourceManager.GetString("ExportPurchaseReceipt_WaitCaption", resourceCulture);
            }
        }
        
        public static string ExportTemplateDialog_Title {
            get {
                return ResourceManager.GetString("ExportTemplateDialog_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Caption and message are separate entries, so a translation of one does not imply a
        /// translation of the other. A culture that defines only one falls back to its parent
        /// culture for the other.
        /// </summary>
        public static string ExportTimelapseDialog_AcceptMediaLicence_Caption {
            get {
                return ResourceManager.GetString("ExportTimelapseDialog_AcceptMediaLicence_Caption", resourceCulture);
            }
        }
        
        public static string ExportTimelapseDialog_AcceptMediaLicence_Message {
            get {
                return ResourceManager.GetString("ExportTimelapseDialog_AcceptMediaLicence_Message", resourceCulture);
            }
        }
        
        public static string ExportTimelapseDialog_Codec {
            get {
                return ResourceManager.GetString("ExportTimelapseDialog_Codec", resourceCulture);
            }
        }
        
        public static string ExportTimelapseDialog_CrossFade {
            get {
                return ResourceManager.GetString("ExportTimelapseDialog_CrossFade", resourceCulture);
            }
        }
        
        public static string ExportTimelapseDialog_Export {
            get {
                return ResourceManager.GetString("ExportTimelapseDialog_Export", resourceCulture);
            }
        }
        
        public static string ExportTimelapseDialog_IncludeUndoRedo {
            get {
                return ResourceManager.GetString("ExportTimelapseDialog_IncludeUndoRedo", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each size option has its own key and its own translatable text. Adding another option
        /// needs both a new getter and a resource entry, at least in the neutral resources;
        /// otherwise the new getter returns null.
        /// </summary>
        public static string ExportTimelapseDialog_Size_Document {
            get {
                return ResourceManager.GetString("ExportTimelapseDialog_Size_Document", resourceCulture);
            }
        }
        
        public static string ExportTimelapseDialog_Size_HD {
            get {
                return ResourceManager.GetString("ExportTimelapseDialog_Size_HD", resourceCulture);
            }
        }
        
        public static string ExportTimelapseDialog_Size_UHD {
            get {
                return ResourceManager.GetString("ExportTimelapseDialog_Size_UHD", resourceCulture);
            }
        }
        
        public static string ExportTimelapseDialog_StepTime {
            get {
                return ResourceManager.GetString("ExportTimelapseDialog_StepTime", resourceCulture);
            }
        }
        
        public static string ExportTimelapseDialog_Title {
            get {
                return ResourceManager.GetString("ExportTimelapseDialog_Title", resourceCulture);
            }
        }
        
        public static string ExportTimelapseDialog_Transition {
            get {
                return ResourceManager.GetString("ExportTimelapseDialog_Transition", resourceCulture);
            }
        }
        
        public static string ExportTimelapseDialog_TransitionSuffix {
            get {
                return ResourceManager.GetString("ExportTimelapseDialog_TransitionSuffix", resourceCulture);
            }
        }
        
        public static string ExportTimelapseDialog_VideoSize {
            get {
                return ResourceManager.GetString("ExportTimelapseDialog_VideoSize", resourceCulture);
            }
        }
        
        public static string ExportTimelapseDialog_Zoom {
            get {
                return ResourceManager.GetString("ExportTimelapseDialog_Zoom", resourceCulture);
            }
        }
        
        public static string ExportVisibleToggleButtonToolTip {
            get {
                return ResourceManager.GetString("ExportVisibleToggleButtonToolTip", resourceCulture);
            }
        }
        
        public static string ExportWorkspace {
            get {
                return ResourceManager.GetString("ExportWorkspace", resourceCulture);
            }
        }
        
        /// <summary>
        /// The bit depth labels are looked up like any other text, so their wording can differ per
        /// culture. Code that needs to tell the two depths apart should not compare these returned
        /// strings, because their values change with resourceCulture.
        /// </summary>
        public static string ExrBitDepth_Bit16_Label {
            get {
                return ResourceManager.GetString("ExrBitDepth_Bit16_Label", resourceCulture);
            }
        }
        
        public static string ExrBitDepth_Bit32_Label {
            get {
                return ResourceManager.GetString("ExrBitDepth_Bit32_Label", resourceCulture);
            }
        }
        
        /// <summary>
        /// These compression method names are translatable resource text. Comparing a returned
        /// string to decide which method was chosen would break as soon as resourceCulture selects
        /// a culture whose text differs.
        /// </summary>
        public static string ExrCompressionMethodType_B44 {
            get {
                return ResourceManager.GetString("ExrCompressionMethodType_B44", resourceCulture);
            }
        }
        
        public static string ExrCompressionMethodType_B44A {
            get {
                return ResourceManager.GetString("ExrCompressionMethodType_B44A", resourceCulture);
            }
        }
        
        public static string ExrCompressionMethodType_DWAA {
            get {
                return ResourceManager.GetString("ExrCompressionMethodType_DWAA", resourceCulture);
            }
        }
        
        public static string ExrCompressionMethodType_DWAB {
            get {
                return ResourceManager.GetString("ExrCompressionMethodType_DWAB", resourceCulture);
            }
        }
        
        public static string ExrCompressionMethodType_None {
            get {
                return ResourceManager.GetString("ExrCompressionMethodType_None", resourceCulture);
            }
        }
        
        public static string ExrCompressionMethodType_PIZ {
            get {
                return ResourceManager.GetString("ExrCompressionMethodType_PIZ", resourceCulture);
            }
        }
        
        public static string ExrCompressionMethodType_PXR24 {
            get {
                return ResourceManager.GetString("ExrCompressionMethodType_PXR24", resourceCulture);
            }
        }
        
        public static string ExrCompressionMethodType_RLE {
            get {
                return ResourceManager.GetString("ExrCompressionMethodType_RLE", resourceCulture);
            }
        }
        
        public static string ExrCompressionMethodType_ZIP {
            get {
                return ResourceManager.GetString("ExrCompressionMethodType_ZIP", resourceCulture);
            }
        }
        
        public static string ExrCompressionMethodType_ZIPS {
            get {
                return ResourceManager.GetString("ExrCompressionMethodType_ZIPS", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key uses underscores between words, unlike the neighbouring keys. Lookup treats it
        /// as an ordinary literal, so only an exact match with the resource entry matters.
        /// </summary>
        public static string Failed_to_launch {
            get {
                return ResourceManager.GetString("Failed_to_launch", resourceCulture);
            }
        }
        
        public static string FailedToLaunchBrowser {
            get {
                return ResourceManager.GetString("FailedToLaunchBrowser", resourceCulture);
            }
        }
        
        public static string FailedToLaunchPDFViewer {
            get {
                return ResourceManager.GetString("FailedToLaunchPDFViewer", resourceCulture);
            }
        }
        
        public static string FailedToLaunchPDFViewerFile {
            get {
                return ResourceManager.GetString("FailedToLaunchPDFViewerFile", resourceCulture);
            }
        }
        
        public static string FailedToLoadDocumentTitle {
            get {
                return ResourceManager.GetString("FailedToLoadDocumentTitle", resourceCulture);
            }
        }
        
        public static string FailedToWriteFileCaption {
            get {
                return ResourceManager.GetString("FailedToWriteFileCaption", resourceCulture);
            }
        }
        
        public static string FailedToWriteFileTitle {
            get {
                return ResourceManager.GetString("FailedToWriteFileTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The plain message and the message with an upgrade prompt are independent entries. This
        /// class does not choose between them; whichever getter the caller reads decides which text
        /// appears.
        /// </summary>
        public static string FallbackDeepLinkHandler_Message {
            get {
                return ResourceManager.GetString("FallbackDeepLinkHandler_Message", resourceCulture);
            }
        }
        
        public static string FallbackDeepLinkHandler_MessageWithUpgradePrompt {
            get {
                return ResourceManager.GetString("FallbackDeepLinkHandler_MessageWithUpgradePrompt", resourceCulture);
            }
        }
        
        public static string FallbackDeepLinkHandler_Title {
            get {
                return ResourceManager.GetString("FallbackDeepLinkHandler_Title", resourceCulture);
            }
        }
        
        public static string FeatherSelectionToolPanel_TitleLabel {
            get {
                return ResourceManager.GetString("FeatherSelectionToolPanel_TitleLabel", resourceCulture);
            }
        }
        
        public static string FeatureFinderDialog_TitleLabel {
            get {
                return ResourceManager.GetString("FeatureFinderDialog_TitleLabel", resourceCulture);
            }
        }
        
        public static string FeedbackSubmissionDialog_AttachCurrentDocument_Label {
            get {
                return ResourceManager.GetString("FeedbackSubmissionDialog_AttachCurrentDocument_Label", resourceCulture);
            }
        }
        
        public static string FeedbackSubmissionDialog_AttachDeviceData_Label {
            get {
                return ResourceManager.GetString("FeedbackSubmissionDialog_AttachDeviceData_Label", resourceCulture);
            }
        }
        
        public static string FeedbackSubmissionDialog_AttachFiles_Label {
            get {
                return ResourceManager.GetString("FeedbackSubmissionDialog_AttachFiles_Label", resourceCulture);
            }
        }
        
        public static string FeedbackSubmissionDialog_AttachmentDropPointOverlay_Label {
            get {
                return ResourceManager.GetString("FeedbackSubmissionDialog_AttachmentDropPointOverlay_Label", resourceCulture);
            }
        }
        
        /// <summary>
        /// The _0 and _N entries are independent keys. GetString does no selection between them, so
        /// any choice of which one to read lies with the caller.
        /// </summary>
        public static string FeedbackSubmissionDialog_AttachmentGuidance_Label_0 {
            get {
                return ResourceManager.GetString("FeedbackSubmissionDialog_AttachmentGuidance_Label_0", resourceCulture);
            }
        }
        
        public static string FeedbackSubmissionDialog_AttachmentGuidance_Label_N {
            get {
                return ResourceManager.GetString("FeedbackSubmissionDialog_AttachmentGuidance_Label_N", resourceCulture);
            }
        }
        
        public static string FeedbackSubmissionDialog_AttachmentSizeMessage {
            get {
                return ResourceManager.GetString("FeedbackSubmissionDialog_AttachmentSizeMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// The two choices and their prompt come from three separate keys. Each one resolves
        /// through the same culture fallback, so a culture can override any of them individually.
        /// </summary>
        public static string FeedbackSubmissionDialog_BugOrFeedback_Bug {
            get {
                return ResourceManager.GetString("FeedbackSubmissionDialog_BugOrFeedback_Bug", resourceCulture);
            }
        }
        
        public static string FeedbackSubmissionDialog_BugOrFeedback_Feedback {
            get {
                return ResourceManager.GetString("FeedbackSubmissionDialog_BugOrFeedback_Feedback", resourceCulture);
            }
        }
        
        public static string FeedbackSubmissionDialog_BugOrFeedback_Prompt {
            get {
                return ResourceManager.GetString("FeedbackSubmissionDialog_BugOrFeedback_Prompt", resourceCulture);
            }
        }
        
        public static string FeedbackSubmissionDialog_Description_Label {
            get {
                return ResourceManager.GetString("FeedbackSubmissionDialog_Description_Label", resourceCulture);
            }
        }
        
        /// <summary>
        /// There are separate placeholder entries for the bug and feedback cases, and the caller
        /// picks one. Both are fetched on every read, so switching the culture at run time updates
        /// the placeholder the next time it is requested.
        /// </summary>
        public static string FeedbackSubmissionDialog_Description_PlaceholderText_Bug {
            get {
                return ResourceManager.GetString("FeedbackSubmissionDialog_Description_PlaceholderText_Bug", resourceCulture);
            }
        }
        
        /// <summary>
        /// As with every getter in StringTable, a culture that lacks this entry falls back to a
        /// parent culture's text. A partly translated resource set therefore still yields text
        /// rather than null, as long as the neutral resources define the key.
        /// </summary>
        public static string FeedbackSubmissionDialog_Description_PlaceholderText_Feedback {
            get {
                return ResourceManager.GetString("FeedbackSubmissionDialog_Description_PlaceholderText_Feedback", resourceCulture);
            }
        }
    }
}
