namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Values are implicit and sequential, so inserting, removing or reordering a member renumbers
    /// every member after it. The native side and stored settings then read the wrong property. New
    /// ids belong just before End.
    /// </summary>
    public enum PropertyIds
    {
        /// <summary>
        /// None is 0, so a default or unset value maps to no property.
        /// </summary>
        None,

        // Raster/Bitmap Export
        PixelFormat,
        Resampler,
        Matte,
        IccProfile,
        EmbedICCProfile,
        EmbedMetadata,
        IsIncludeBleed,
        Quality,
        Lossless,
        Progressive,
        ConvertClips,
        RasterisePolicy,
        IsDownsample,
        DownsampleAboveDpi,
        IsUseRasteriseDpi,
        RasteriseDpi,
        AllowJpegCompression,

        // Disk Vector Format Export
        VectorQuality,

        // Bitmap Format Export - PNG, GIF, TIFF
        Palettise,
        PaletteType,
        PaletteSize,

        // Bitmap Format Export - GIF
        UserPalette,

        // Disk Vector Format Export - AI/EPS, SVG, PDF
        AllowRelativeCoords,
        TextAsCurves,

        // Disk Vector Format Export - DXF
        AcadVersion,
        AcadLayerBehaviour,
        AcadGradientStrokeBehaviour,
        AcadGradientFillBehaviour,
        AcadBitmapStrokeBehaviour,
        AcadBitmapFillBehaviour,
        AcadPressureBehaviour,
        AcadOverweightBehaviour,
        AcadDashedBehaviour,
        AcadScaleDashPatterns,
        AcadApplyDrawingScale,

        /// <summary>
        /// These take 36 to 38 and sit between the two DXF groups. Moving them would renumber both
        /// groups.
        /// </summary>
        CicpPrimaries,
        CicpTransfer,
        CicpFullRangeSwitch,

        // Disk Vector Format Export - DXF
        DxfIsBinary,
        DxfPrecision,

        // Disk Vector Format Export - SVG
        SvgTextLongerSpans,
        SvgAllowHexColours,
        SvgFlattenTransforms,
        SvgCanUseTilePatterns,
        SvgIsSetViewBox,
        SvgIncludeNewlines,

        // Disk Vector Format Export - AI/EPS
        EpsPostscriptLevel,
        EpsMinimiseSize,
        EpsHonourSpotColours,

        // Disk Vector Format Export - PDF Advanced Properties
        PdfCompatibility,
        PdfEmbedFonts,
        PdfIsSubsetFonts,
        PdfColourSpace,
        PdfAllowAdvancedFeatures,
        PdfConvertImageColourSpaces,
        PdfHonourSpotColours,
        PdfIsOverprintBlack,
        PdfIsExportHyperlinks,
        PdfIsExportBookmarks,
        PdfIsExportLayers,
        PdfIsExportInvisibleLayers,
        PdfIsDrawPrintersMarks,
        PdfIsDrawCropMarks,
        PdfIsDrawRegistrationMarks,
        PdfIsDrawColourBars,
        PdfIsDrawPageInfo,

        // Disk Vector Format Export - PDF Security Properties
        PdfPassword,
        PdfEncryptionMessage,
        PdfRequireUserPassword,
        PdfUserPassword,
        PdfRequireMasterPassword,
        PdfMasterPassword,
        PdfAllowPrinting,
        PdfAllowContentModification,
        PdfAllowEditingComments,
        PdfAllowContentCopying,
        PdfTaggedPdf,

        // Disk Vector Format Export - EPUB
        EPUBTextDpi,
        EPUBCoverPageSelection,
        EPUBCoverPageNum,
        EPUBCoverPageFile,

        // Diskfile format export PSD
        PsdFlattenLayers,
        PsdCompatibilityMode,
        PsdSmallestFileSizes,
        PsdGradients,
        PsdAdjustments,
        PsdLayerEffects,
        PsdLines,
        PsdBlending,

        EnhancedMetafile,
        ClipTransparency,


        // Diskfile format export EXR
        ExrColourSpaceFromName,
        ExrLayeredMode,
        ExrIncludeUnknownLayerTypes,
        ExrCompressionMethod,
        ExrPixel32BitImage,
        ExrPixel32BitSpacial,
        ExrPixel32BitOther,

        // Diskfile format export Tiff
        TiffCompressionMethod,

        PreviewExport,

        // EPub Info
        EPubConvertBulletListsToText,
        EPubConvertNumberedListsToText,
        EPubCoverPageType,
        EPubCoverPage,
        EPubCoverPageAltText,

        /// <summary>
        /// Separator holds 106 in the sequence like any property, so removing it shifts the last
        /// five ids.
        /// </summary>
        Separator,

        EPubRemoveLineBreaks,
        EPubGenerateCSS,
        EPubPreserveLocalOverrides,
        EPubPaginationSourceType,
        EPubPaginationSource,

        /// <summary>
        /// End is one past the last id, 112 here, and grows by one per added member.
        /// </summary>
        End
    }
}
