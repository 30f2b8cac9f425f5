namespace Velmelia.Affinity.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class StringTable {
        
        /// <summary>
        ///   Looks up a localized string similar to Include Crop Marks.
        /// </summary>
        public static string PrintBleedAndMarks_IncludeCropMarks {
            get {
                return ResourceManager.GetString("PrintBleedAndMarks_IncludeCropMarks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Include Page Information.
        /// </summary>
        public static string PrintBleedAndMarks_IncludePageInformation {
            get {
                return ResourceManager.GetString("PrintBleedAndMarks_IncludePageInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Include Printers Marks.
        /// </summary>
        public static string PrintBleedAndMarks_IncludePrintersMarks {
            get {
                return ResourceManager.GetString("PrintBleedAndMarks_IncludePrintersMarks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Include Registration Marks.
        /// </summary>
        public static string PrintBleedAndMarks_IncludeRegistrationMarks {
            get {
                return ResourceManager.GetString("PrintBleedAndMarks_IncludeRegistrationMarks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Colour Handling.
        /// </summary>
        public static string PrintColour_ColourHandling_Label {
            get {
                return ResourceManager.GetString("PrintColour_ColourHandling_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document Profile.
        /// </summary>
        public static string PrintColour_DocumentProfile_Label {
            get {
                return ResourceManager.GetString("PrintColour_DocumentProfile_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Printer Profile.
        /// </summary>
        public static string PrintColour_PrinterProfile_Label {
            get {
                return ResourceManager.GetString("PrintColour_PrinterProfile_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rendering Intent.
        /// </summary>
        public static string PrintColour_RenderingIntent_Label {
            get {
                return ResourceManager.GetString("PrintColour_RenderingIntent_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;Custom Options&gt;.
        /// </summary>
        public static string PrintCustomOptions {
            get {
                return ResourceManager.GetString("PrintCustomOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bleed And Marks.
        /// </summary>
        public static string PrintDialogModel_BleedAndMarks {
            get {
                return ResourceManager.GetString("PrintDialogModel_BleedAndMarks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Colour Management.
        /// </summary>
        public static string PrintDialogModel_ColourManagement {
            get {
                return ResourceManager.GetString("PrintDialogModel_ColourManagement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Layout.
        /// </summary>
        public static string PrintDialogModel_Layout {
            get {
                return ResourceManager.GetString("PrintDialogModel_Layout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Print To File.
        /// </summary>
        public static string PrintDialogModel_PrintToFile {
            get {
                return ResourceManager.GetString("PrintDialogModel_PrintToFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rasterization.
        /// </summary>
        public static string PrintDialogModel_Rasterization {
            get {
                return ResourceManager.GetString("PrintDialogModel_Rasterization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Printing could not be started. Please check that you are connected to the printer.
        ///
        ///Printer Details:
        ///  Printer Name: {0}
        ///  Paper Size: {1}
        ///  Scale {2}%
        ///  Dithering: {3}.
        /// </summary>
        public static string PrintDocument_ErrorMessage {
            get {
                return ResourceManager.GetString("PrintDocument_ErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Print Error.
        /// </summary>
        public static string PrintDocument_ErrorTitle {
            get {
                return ResourceManager.GetString("PrintDocument_ErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Print {0}.
        /// </summary>
        public static string PrintDocumentDialog_Title {
            get {
                return ResourceManager.GetString("PrintDocumentDialog_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clip Transparency.
        /// </summary>
        public static string PrintDocumentDialogClipTransparency_Label {
            get {
                return ResourceManager.GetString("PrintDocumentDialogClipTransparency_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable clipping of transparency against page boundaries.
        /// </summary>
        public static string PrintDocumentDialogClipTransparency_ToolTip {
            get {
                return ResourceManager.GetString("PrintDocumentDialogClipTransparency_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Collate.
        /// </summary>
        public static string PrintDocumentDialogCollate_Label {
            get {
                return ResourceManager.GetString("PrintDocumentDialogCollate_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copies:.
        /// </summary>
        public static string PrintDocumentDialogCopies_Label {
            get {
                return ResourceManager.GetString("PrintDocumentDialogCopies_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of copies.
        /// </summary>
        public static string PrintDocumentDialogCopies_ToolTip {
            get {
                return ResourceManager.GetString("PrintDocumentDialogCopies_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fit.
        /// </summary>
        public static string PrintDocumentDialogFitType_Label {
            get {
                return ResourceManager.GetString("PrintDocumentDialogFitType_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies how the document should fit the margin/printable area.
        /// </summary>
        public static string PrintDocumentDialogFitType_ToolTip {
            get {
                return ResourceManager.GetString("PrintDocumentDialogFitType_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All Sheets.
        /// </summary>
        public static string PrintDocumentDialogInclude_AllSheets {
            get {
                return ResourceManager.GetString("PrintDocumentDialogInclude_AllSheets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Even Sheets.
        /// </summary>
        public static string PrintDocumentDialogInclude_EvenSheets {
            get {
                return ResourceManager.GetString("PrintDocumentDialogInclude_EvenSheets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Include:.
        /// </summary>
        public static string PrintDocumentDialogInclude_Label {
            get {
                return ResourceManager.GetString("PrintDocumentDialogInclude_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Odd Sheets.
        /// </summary>
        public static string PrintDocumentDialogInclude_OddSheets {
            get {
                return ResourceManager.GetString("PrintDocumentDialogInclude_OddSheets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model.
        /// </summary>
        public static string PrintDocumentDialogModel_Label {
            get {
                return ResourceManager.GetString("PrintDocumentDialogModel_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Orientation.
        /// </summary>
        public static string PrintDocumentDialogOrientation_Label {
            get {
                return ResourceManager.GetString("PrintDocumentDialogOrientation_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pages.
        /// </summary>
        public static string PrintDocumentDialogPages_Label {
            get {
                return ResourceManager.GetString("PrintDocumentDialogPages_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Printer:.
        /// </summary>
        public static string PrintDocumentDialogPrinter_Label {
            get {
                return ResourceManager.GetString("PrintDocumentDialogPrinter_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Target printer.
        /// </summary>
        public static string PrintDocumentDialogPrinters_ToolTip {
            get {
                return ResourceManager.GetString("PrintDocumentDialogPrinters_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Print to File.
        /// </summary>
        public static string PrintDocumentDialogPrintToFile_Label {
            get {
                return ResourceManager.GetString("PrintDocumentDialogPrintToFile_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saves the document as PDF or EPS rather than printing it.
        /// </summary>
        public static string PrintDocumentDialogPrintToFile_ToolTip {
            get {
                return ResourceManager.GetString("PrintDocumentDialogPrintToFile_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Profile:.
        /// </summary>
        public static string PrintDocumentDialogProfile_Label {
            get {
                return ResourceManager.GetString("PrintDocumentDialogProfile_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Browse....
        /// </summary>
        public static string PrintDocumentDialogProfiles_Browse {
            get {
                return ResourceManager.GetString("PrintDocumentDialogProfiles_Browse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Currently set printer profile.
        /// </summary>
        public static string PrintDocumentDialogProfiles_ToolTip {
            get {
                return ResourceManager.GetString("PrintDocumentDialogProfiles_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Properties:.
        /// </summary>
        public static string PrintDocumentDialogProperties_Label {
            get {
                return ResourceManager.GetString("PrintDocumentDialogProperties_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open the printer's native print dialog.
        /// </summary>
        public static string PrintDocumentDialogProperties_ToolTip {
            get {
                return ResourceManager.GetString("PrintDocumentDialogProperties_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;Valid ranges...&gt;.
        /// </summary>
        public static string PrintDocumentDialogRange_Label {
            get {
                return ResourceManager.GetString("PrintDocumentDialogRange_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mix of “all pages”, or page number or page number ranges separated by commas.
        ///e.g. 5 - prints only page 5. 1, 2, 4 - prints on pages 1, 2 and 4. 1-5, 7-14, 20-16 - prints pages 1 to 5, 7 to 14 and 20 to 16 (inclusive).
        /// </summary>
        public static string PrintDocumentDialogRange_ToolTip {
            get {
                return ResourceManager.GetString("PrintDocumentDialogRange_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rasterize Mode:.
        /// </summary>
        public static string PrintDocumentDialogRasterizeLabel {
            get {
                return ResourceManager.GetString("PrintDocumentDialogRasterizeLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select the rasterization mode.
        /// </summary>
        public static string PrintDocumentDialogRasterizeToolTip {
            get {
                return ResourceManager.GetString("PrintDocumentDialogRasterizeToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reverse.
        /// </summary>
        public static string PrintDocumentDialogReverse_Label {
            get {
                return ResourceManager.GetString("PrintDocumentDialogReverse_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save As:.
        /// </summary>
        public static string PrintDocumentDialogSaveAs_Label {
            get {
                return ResourceManager.GetString("PrintDocumentDialogSaveAs_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output file name(s).
        /// </summary>
        public static string PrintDocumentDialogSaveAs_ToolTip {
            get {
                return ResourceManager.GetString("PrintDocumentDialogSaveAs_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scale:.
        /// </summary>
        public static string PrintDocumentDialogScale_Label {
            get {
                return ResourceManager.GetString("PrintDocumentDialogScale_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document print scale.
        /// </summary>
        public static string PrintDocumentDialogScale_ToolTip {
            get {
                return ResourceManager.GetString("PrintDocumentDialogScale_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horizontal.
        /// </summary>
        public static string PrintDocumentLayoutDialog_DuplexHorizontal {
            get {
                return ResourceManager.GetString("PrintDocumentLayoutDialog_DuplexHorizontal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vertical.
        /// </summary>
        public static string PrintDocumentLayoutDialog_DuplexVertical {
            get {
                return ResourceManager.GetString("PrintDocumentLayoutDialog_DuplexVertical", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Simplex.
        /// </summary>
        public static string PrintDocumentLayoutDialog_Simplex {
            get {
                return ResourceManager.GetString("PrintDocumentLayoutDialog_Simplex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Across.
        /// </summary>
        public static string PrintDocumentLayoutDialogAcross_Label {
            get {
                return ResourceManager.GetString("PrintDocumentLayoutDialogAcross_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Arrange pages across then down.
        /// </summary>
        public static string PrintDocumentLayoutDialogAcross_ToolTip {
            get {
                return ResourceManager.GetString("PrintDocumentLayoutDialogAcross_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AutoRotate.
        /// </summary>
        public static string PrintDocumentLayoutDialogAutoRotate_Label {
            get {
                return ResourceManager.GetString("PrintDocumentLayoutDialogAutoRotate_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Try and auto rotate so that pages use the same orientation on the target printer.
        /// </summary>
        public static string PrintDocumentLayoutDialogAutoRotate_ToolTip {
            get {
                return ResourceManager.GetString("PrintDocumentLayoutDialogAutoRotate_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double sided.
        /// </summary>
        public static string PrintDocumentLayoutDialogDoubleSided_Label {
            get {
                return ResourceManager.GetString("PrintDocumentLayoutDialogDoubleSided_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Down.
        /// </summary>
        public static string PrintDocumentLayoutDialogDown_Label {
            get {
                return ResourceManager.GetString("PrintDocumentLayoutDialogDown_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Arrange pages down then across.
        /// </summary>
        public static string PrintDocumentLayoutDialogDown_ToolTip {
            get {
                return ResourceManager.GetString("PrintDocumentLayoutDialogDown_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fill Last Page.
        /// </summary>
        public static string PrintDocumentLayoutDialogFillLastPage_Label {
            get {
                return ResourceManager.GetString("PrintDocumentLayoutDialogFillLastPage_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Height:.
        /// </summary>
        public static string PrintDocumentLayoutDialogHeight_Label {
            get {
                return ResourceManager.GetString("PrintDocumentLayoutDialogHeight_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set a custom paper height.
        /// </summary>
        public static string PrintDocumentLayoutDialogHeight_ToolTip {
            get {
                return ResourceManager.GetString("PrintDocumentLayoutDialogHeight_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horizontal Gap:.
        /// </summary>
        public static string PrintDocumentLayoutDialogHGap_Label {
            get {
                return ResourceManager.GetString("PrintDocumentLayoutDialogHGap_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sets the horizontal gap when duplicating to multiple pages on the target printer.
        /// </summary>
        public static string PrintDocumentLayoutDialogHGap_ToolTip {
            get {
                return ResourceManager.GetString("PrintDocumentLayoutDialogHGap_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Left:.
        /// </summary>
        public static string PrintDocumentLayoutDialogLeft_Label {
            get {
                return ResourceManager.GetString("PrintDocumentLayoutDialogLeft_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set the paper left margin.
        /// </summary>
        public static string PrintDocumentLayoutDialogLeft_ToolTip {
            get {
                return ResourceManager.GetString("PrintDocumentLayoutDialogLeft_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Landscape the paper is oriented so that the printed page is wider than it is tall..
        /// </summary>
        public static string PrintDocumentLayoutDialogOrientationLandscape_ToolTip {
            get {
                return ResourceManager.GetString("PrintDocumentLayoutDialogOrientationLandscape_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Portrait the paper is oriented so that the printed page is taller than it is wide..
        /// </summary>
        public static string PrintDocumentLayoutDialogOrientationPortrait_ToolTip {
            get {
                return ResourceManager.GetString("PrintDocumentLayoutDialogOrientationPortrait_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overlap Mode:.
        /// </summary>
        public static string PrintDocumentLayoutDialogOverlap_Label {
            get {
                return ResourceManager.GetString("PrintDocumentLayoutDialogOverlap_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies how to print areas of the document when they are printed more than once (due to duplication).
        /// </summary>
        public static string PrintDocumentLayoutDialogOverlap_ToolTip {
            get {
                return ResourceManager.GetString("PrintDocumentLayoutDialogOverlap_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Paper Size:.
        /// </summary>
        public static string PrintDocumentLayoutDialogPaperSize_Label {
            get {
                return ResourceManager.GetString("PrintDocumentLayoutDialogPaperSize_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Repeat Across:.
        /// </summary>
        public static string PrintDocumentLayoutDialogRepeat_Label {
            get {
                return ResourceManager.GetString("PrintDocumentLayoutDialogRepeat_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sets the number of horizontal duplicates to print onto the target printer.
        /// </summary>
        public static string PrintDocumentLayoutDialogRepeat_ToolTip {
            get {
                return ResourceManager.GetString("PrintDocumentLayoutDialogRepeat_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Skip:.
        /// </summary>
        public static string PrintDocumentLayoutDialogSkip_Label {
            get {
                return ResourceManager.GetString("PrintDocumentLayoutDialogSkip_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sets the number of pages to skip at the beginning when printing to a target printer with Start on second page or above, or when printing double sided.
        /// </summary>
        public static string PrintDocumentLayoutDialogSkip_ToolTip {
            get {
                return ResourceManager.GetString("PrintDocumentLayoutDialogSkip_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Top:.
        /// </summary>
        public static string PrintDocumentLayoutDialogTop_Label {
            get {
                return ResourceManager.GetString("PrintDocumentLayoutDialogTop_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set the paper top margin.
        /// </summary>
        public static string PrintDocumentLayoutDialogTop_ToolTip {
            get {
                return ResourceManager.GetString("PrintDocumentLayoutDialogTop_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vertica Gap:.
        /// </summary>
        public static string PrintDocumentLayoutDialogVGap_Label {
            get {
                return ResourceManager.GetString("PrintDocumentLayoutDialogVGap_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sets the vertical gap when duplicating to multiple pages on the target printer.
        /// </summary>
        public static string PrintDocumentLayoutDialogVGap_ToolTip {
            get {
                return ResourceManager.GetString("PrintDocumentLayoutDialogVGap_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Width:.
        /// </summary>
        public static string PrintDocumentLayoutDialogWidth_Label {
            get {
                return ResourceManager.GetString("PrintDocumentLayoutDialogWidth_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set a custom paper width.
        /// </summary>
        public static string PrintDocumentLayoutDialogWidth_ToolTip {
            get {
                return ResourceManager.GetString("PrintDocumentLayoutDialogWidth_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 10 Envelope (9.5x4.12in).
        /// </summary>
        public static string PrinterSize_10Envelope {
            get {
                return ResourceManager.GetString("PrinterSize_10Envelope", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 10x11 (254x279mm).
        /// </summary>
        public static string PrinterSize_10inx11in {
            get {
                return ResourceManager.GetString("PrinterSize_10inx11in", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 10x14 (254x356mm).
        /// </summary>
        public static string PrinterSize_10inx14in {
            get {
                return ResourceManager.GetString("PrinterSize_10inx14in", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 11 Envelope (11.25x5.75in).
        /// </summary>
        public static string PrinterSize_11Envelope {
            get {
                return ResourceManager.GetString("PrinterSize_11Envelope", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 11x17 (280x432mm).
        /// </summary>
        public static string PrinterSize_11inx17in {
            get {
                return ResourceManager.GetString("PrinterSize_11inx17in", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 12 Envelope (12x4.75in).
        /// </summary>
        public static string PrinterSize_12Envelope {
            get {
                return ResourceManager.GetString("PrinterSize_12Envelope", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 12x11 (305x279mm).
        /// </summary>
        public static string PrinterSize_12inx11in {
            get {
                return ResourceManager.GetString("PrinterSize_12inx11in", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 14 Envelope (14.5x5.5in).
        /// </summary>
        public static string PrinterSize_14Envelope {
            get {
                return ResourceManager.GetString("PrinterSize_14Envelope", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 15x11 (381x279mm).
        /// </summary>
        public static string PrinterSize_15inx11in {
            get {
                return ResourceManager.GetString("PrinterSize_15inx11in", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 6¾ Envelope (9.56x6.31in).
        /// </summary>
        public static string PrinterSize_634Envelope {
            get {
                return ResourceManager.GetString("PrinterSize_634Envelope", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 9 Envelope (8.88x3.88in).
        /// </summary>
        public static string PrinterSize_9Envelope {
            get {
                return ResourceManager.GetString("PrinterSize_9Envelope", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 9x11 (229x279mm).
        /// </summary>
        public static string PrinterSize_9inx11in {
            get {
                return ResourceManager.GetString("PrinterSize_9inx11in", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A2 (420x594mm).
        /// </summary>
        public static string PrinterSize_A2 {
            get {
                return ResourceManager.GetString("PrinterSize_A2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A3 (297x420mm).
        /// </summary>
        public static string PrinterSize_A3 {
            get {
                return ResourceManager.GetString("PrinterSize_A3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A3 Extra (322x445mm).
        /// </summary>
        public static string PrinterSize_A3Extra {
            get {
                return ResourceManager.GetString("PrinterSize_A3Extra", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A3 Extra Transverse (322x445mm).
        /// </summary>
        public static string PrinterSize_A3ExtraTransverse {
            get {
                return ResourceManager.GetString("PrinterSize_A3ExtraTransverse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A3 Rotated (420x297mm).
        /// </summary>
        public static string PrinterSize_A3Rotated {
            get {
                return ResourceManager.GetString("PrinterSize_A3Rotated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A3 Transverse (297x420mm).
        /// </summary>
        public static string PrinterSize_A3Transverse {
            get {
                return ResourceManager.GetString("PrinterSize_A3Transverse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A4 (210x297mm).
        /// </summary>
        public static string PrinterSize_A4 {
            get {
                return ResourceManager.GetString("PrinterSize_A4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A4 Extra (9.27x12.69in).
        /// </summary>
        public static string PrinterSize_A4Extra {
            get {
                return ResourceManager.GetString("PrinterSize_A4Extra", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A4 Plus (210x330mm).
        /// </summary>
        public static string PrinterSize_A4Plus {
            get {
                return ResourceManager.GetString("PrinterSize_A4Plus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A4 Rotated (297x210mm).
        /// </summary>
        public static string PrinterSize_A4Rotated {
            get {
                return ResourceManager.GetString("PrinterSize_A4Rotated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A4 Small (210x297mm).
        /// </summary>
        public static string PrinterSize_A4Small {
            get {
                return ResourceManager.GetString("PrinterSize_A4Small", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A4 Transverse (210x297mm).
        /// </summary>
        public static string PrinterSize_A4Transverse {
            get {
                return ResourceManager.GetString("PrinterSize_A4Transverse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A5 (148x210mm).
        /// </summary>
        public static string PrinterSize_A5 {
            get {
                return ResourceManager.GetString("PrinterSize_A5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A5 Extra (174x235mm).
        /// </summary>
        public static string PrinterSize_A5Extra {
            get {
                return ResourceManager.GetString("PrinterSize_A5Extra", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A5 Rotated (210x148mm).
        /// </summary>
        public static string PrinterSize_A5Rotated {
            get {
                return ResourceManager.GetString("PrinterSize_A5Rotated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A5 Transverse (148x210mm).
        /// </summary>
        public static string PrinterSize_A5Transverse {
            get {
                return ResourceManager.GetString("PrinterSize_A5Transverse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A6 (105x148mm).
        /// </summary>
        public static string PrinterSize_A6 {
            get {
                return ResourceManager.GetString("PrinterSize_A6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A6 Rotated (148x105mm).
        /// </summary>
        public static string PrinterSize_A6Rotated {
            get {
                return ResourceManager.GetString("PrinterSize_A6Rotated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to B4 (250x353mm).
        /// </summary>
        public static string PrinterSize_B4 {
            get {
                return ResourceManager.GetString("PrinterSize_B4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to B4 Envelope (250x353mm).
        /// </summary>
        public static string PrinterSize_B4Envelope {
            get {
                return ResourceManager.GetString("PrinterSize_B4Envelope", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to B4 (ISO) (250x353mm).
        /// </summary>
        public static string PrinterSize_B4ISO {
            get {
                return ResourceManager.GetString("PrinterSize_B4ISO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to B4 (JIS) (257x364mm).
        /// </summary>
        public static string PrinterSize_B4JIS {
            get {
                return ResourceManager.GetString("PrinterSize_B4JIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to B5 (176x250mm).
        /// </summary>
        public static string PrinterSize_B5 {
            get {
                return ResourceManager.GetString("PrinterSize_B5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to B5 Envelope (176x250mm).
        /// </summary>
        public static string PrinterSize_B5Envelope {
            get {
                return ResourceManager.GetString("PrinterSize_B5Envelope", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to B5 (ISO) Extra (201x276mm).
        /// </summary>
        public static string PrinterSize_B5ISOExtra {
            get {
                return ResourceManager.GetString("PrinterSize_B5ISOExtra", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to B5 (JIS) (182x257mm).
        /// </summary>
        public static string PrinterSize_B5JIS {
            get {
                return ResourceManager.GetString("PrinterSize_B5JIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to B6 Envelope (125x176mm).
        /// </summary>
        public static string PrinterSize_B6Envelope {
            get {
                return ResourceManager.GetString("PrinterSize_B6Envelope", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to B6 (JIS) (128x182mm).
        /// </summary>
        public static string PrinterSize_B6JIS {
            get {
                return ResourceManager.GetString("PrinterSize_B6JIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to B6 (JIS) Rotated (182x128mm).
        /// </summary>
        public static string PrinterSize_B6JISRotated {
            get {
                return ResourceManager.GetString("PrinterSize_B6JISRotated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to C3 Envelope (324x458mm).
        /// </summary>
        public static string PrinterSize_C3Envelope {
            get {
                return ResourceManager.GetString("PrinterSize_C3Envelope", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to C4 Envelope (229x324mm).
        /// </summary>
        public static string PrinterSize_C4Envelope {
            get {
                return ResourceManager.GetString("PrinterSize_C4Envelope", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to C5 Envelope (162x229mm).
        /// </summary>
        public static string PrinterSize_C5Envelope {
            get {
                return ResourceManager.GetString("PrinterSize_C5Envelope", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to C65 Envelope (114x229mm).
        /// </summary>
        public static string PrinterSize_C65Envelope {
            get {
                return ResourceManager.GetString("PrinterSize_C65Envelope", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to C6 Envelope (114x162mm).
        /// </summary>
        public static string PrinterSize_C6Envelope {
            get {
                return ResourceManager.GetString("PrinterSize_C6Envelope", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to C Sheet (17x22in).
        /// </summary>
        public static string PrinterSize_CSheet {
            get {
                return ResourceManager.GetString("PrinterSize_CSheet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DL Envelope (110x220mm).
        /// </summary>
        public static string PrinterSize_DLEnvelope {
            get {
                return ResourceManager.GetString("PrinterSize_DLEnvelope", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double Japanese Postcard (200x148mm).
        /// </summary>
        public static string PrinterSize_DoubleJapanesePostcard {
            get {
                return ResourceManager.GetString("PrinterSize_DoubleJapanesePostcard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double Japanese Postcard Rotated (148x200mm).
        /// </summary>
        public static string PrinterSize_DoubleJapanesePostcardRotated {
            get {
                return ResourceManager.GetString("PrinterSize_DoubleJapanesePostcardRotated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to D Sheet (22x34in).
        /// </summary>
        public static string PrinterSize_DSheet {
            get {
                return ResourceManager.GetString("PrinterSize_DSheet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to E Sheet (34x44in).
        /// </summary>
        public static string PrinterSize_ESheet {
            get {
                return ResourceManager.GetString("PrinterSize_ESheet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Executive (7.25x10.5in).
        /// </summary>
        public static string PrinterSize_Executive {
            get {
                return ResourceManager.GetString("PrinterSize_Executive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Folio (8.5x13in).
        /// </summary>
        public static string PrinterSize_Folio {
            get {
                return ResourceManager.GetString("PrinterSize_Folio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to German Legal Fanfold (8.5x13in).
        /// </summary>
        public static string PrinterSize_GermanLegalFanfold {
            get {
                return ResourceManager.GetString("PrinterSize_GermanLegalFanfold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to German Standard Fanfold (8.5x12in).
        /// </summary>
        public static string PrinterSize_GermanStdFanfold {
            get {
                return ResourceManager.GetString("PrinterSize_GermanStdFanfold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invite Envelope (220x220mm).
        /// </summary>
        public static string PrinterSize_InviteEnvelope {
            get {
                return ResourceManager.GetString("PrinterSize_InviteEnvelope", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Italy Envelope (110x230mm).
        /// </summary>
        public static string PrinterSize_ItalyEnvelope {
            get {
                return ResourceManager.GetString("PrinterSize_ItalyEnvelope", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Japanese Envelope Chou #3 (120x235mm).
        /// </summary>
        public static string PrinterSize_JapaneseEnvelopeChou3 {
            get {
                return ResourceManager.GetString("PrinterSize_JapaneseEnvelopeChou3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Japanese Envelope Chou #3 Rotated (235x120mm).
        /// </summary>
        public static string PrinterSize_JapaneseEnvelopeChou3Rotated {
            get {
                return ResourceManager.GetString("PrinterSize_JapaneseEnvelopeChou3Rotated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Japanese Envelope Chou #4 (90x205mm).
        /// </summary>
        public static string PrinterSize_JapaneseEnvelopeChou4 {
            get {
                return ResourceManager.GetString("PrinterSize_JapaneseEnvelopeChou4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Japanese Envelope Chou #4 Rotated (205x90mm).
        /// </summary>
        public static string PrinterSize_JapaneseEnvelopeChou4Rotated {
            get {
                return ResourceManager.GetString("PrinterSize_JapaneseEnvelopeChou4Rotated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Japanese Envelope Kaku #2 (240x332mm).
        /// </summary>
        public static string PrinterSize_JapaneseEnvelopeKaku2 {
            get {
                return ResourceManager.GetString("PrinterSize_JapaneseEnvelopeKaku2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Japanese Envelope Kaku #2 Rotated (332x240mm).
        /// </summary>
        public static string PrinterSize_JapaneseEnvelopeKaku2Rotated {
            get {
                return ResourceManager.GetString("PrinterSize_JapaneseEnvelopeKaku2Rotated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Japanese Envelope Kaku #3 (216x277mm).
        /// </summary>
        public static string PrinterSize_JapaneseEnvelopeKaku3 {
            get {
                return ResourceManager.GetString("PrinterSize_JapaneseEnvelopeKaku3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Japanese Envelope Kaku #3 Rotated (277x216mm).
        /// </summary>
        public static string PrinterSize_JapaneseEnvelopeKaku3Rotated {
            get {
                return ResourceManager.GetString("PrinterSize_JapaneseEnvelopeKaku3Rotated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Japanese Envelope You #3 (120x235mm).
        /// </summary>
        public static string PrinterSize_JapaneseEnvelopeYou3 {
            get {
                return ResourceManager.GetString("PrinterSize_JapaneseEnvelopeYou3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Japanese Envelope You #3 Rotated (235x120mm).
        /// </summary>
        public static string PrinterSize_JapaneseEnvelopeYou3Rotated {
            get {
                return ResourceManager.GetString("PrinterSize_JapaneseEnvelopeYou3Rotated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Japanese Postcard (100x148mm).
        /// </summary>
        public static string PrinterSize_JapanesePostcard {
            get {
                return ResourceManager.GetString("PrinterSize_JapanesePostcard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Japanese Postcard Rotated (148x100mm).
        /// </summary>
        public static string PrinterSize_JapanesePostcardRotated {
            get {
                return ResourceManager.GetString("PrinterSize_JapanesePostcardRotated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ledger (17x11in).
        /// </summary>
        public static string PrinterSize_Ledger {
            get {
                return ResourceManager.GetString("PrinterSize_Ledger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Legal (8.5x14in).
        /// </summary>
        public static string PrinterSize_Legal {
            get {
                return ResourceManager.GetString("PrinterSize_Legal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Legal Extra (9.275x15in).
        /// </summary>
        public static string PrinterSize_LegalExtra {
            get {
                return ResourceManager.GetString("PrinterSize_LegalExtra", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Letter (8.5x11in).
        /// </summary>
        public static string PrinterSize_Letter {
            get {
                return ResourceManager.GetString("PrinterSize_Letter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Letter Extra (9.275x12in).
        /// </summary>
        public static string PrinterSize_LetterExtra {
            get {
                return ResourceManager.GetString("PrinterSize_LetterExtra", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Letter Extra Transverse (9.275x12in).
        /// </summary>
        public static string PrinterSize_LetterExtraTransverse {
            get {
                return ResourceManager.GetString("PrinterSize_LetterExtraTransverse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Letter Rotated (11x8.5in).
        /// </summary>
        public static string PrinterSize_LetterRotated {
            get {
                return ResourceManager.GetString("PrinterSize_LetterRotated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Letter Small (8.5x11in).
        /// </summary>
        public static string PrinterSize_LetterSmall {
            get {
                return ResourceManager.GetString("PrinterSize_LetterSmall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Letter Transverse (8.275x11in).
        /// </summary>
        public static string PrinterSize_LetterTransverse {
            get {
                return ResourceManager.GetString("PrinterSize_LetterTransverse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monarch Envelope (3.875x7.5in).
        /// </summary>
        public static string PrinterSize_MonarchEnvelope {
            get {
                return ResourceManager.GetString("PrinterSize_MonarchEnvelope", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Note (8.5x11in).
        /// </summary>
        public static string PrinterSize_Note {
            get {
                return ResourceManager.GetString("PrinterSize_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PRC 16K (146x215mm).
        /// </summary>
        public static string PrinterSize_PRC16K {
            get {
                return ResourceManager.GetString("PrinterSize_PRC16K", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PRC 16K Rotated (146x215mm).
        /// </summary>
        public static string PrinterSize_PRC16KRotated {
            get {
                return ResourceManager.GetString("PrinterSize_PRC16KRotated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PRC 32K (97x151mm).
        /// </summary>
        public static string PrinterSize_PRC32K {
            get {
                return ResourceManager.GetString("PrinterSize_PRC32K", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PRC 32K Big (97x151mm).
        /// </summary>
        public static string PrinterSize_PRC32KBig {
            get {
                return ResourceManager.GetString("PrinterSize_PRC32KBig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PRC 32K Big Rotated (151x97mm).
        /// </summary>
        public static string PrinterSize_PRC32KBigRotated {
            get {
                return ResourceManager.GetString("PrinterSize_PRC32KBigRotated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PRC 32K Rotated (151x97mm).
        /// </summary>
        public static string PrinterSize_PRC32KRotated {
            get {
                return ResourceManager.GetString("PrinterSize_PRC32KRotated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PRC Envelope #1 (102x165mm).
        /// </summary>
        public static string PrinterSize_PRCEnvelope1 {
            get {
                return ResourceManager.GetString("PrinterSize_PRCEnvelope1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PRC Envelope #10 (324x458mm).
        /// </summary>
        public static string PrinterSize_PRCEnvelope10 {
            get {
                return ResourceManager.GetString("PrinterSize_PRCEnvelope10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PRC Envelope #10 Rotated (458x324mm).
        /// </summary>
        public static string PrinterSize_PRCEnvelope10Rotated {
            get {
                return ResourceManager.GetString("PrinterSize_PRCEnvelope10Rotated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PRC Envelope #1 Rotated (165x102mm).
        /// </summary>
        public static string PrinterSize_PRCEnvelope1Rotated {
            get {
                return ResourceManager.GetString("PrinterSize_PRCEnvelope1Rotated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PRC Envelope #2 (102x176mm).
        /// </summary>
        public static string PrinterSize_PRCEnvelope2 {
            get {
                return ResourceManager.GetString("PrinterSize_PRCEnvelope2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PRC Envelope #2 Rotated (176x102mm).
        /// </summary>
        public static string PrinterSize_PRCEnvelope2Rotated {
            get {
                return ResourceManager.GetString("PrinterSize_PRCEnvelope2Rotated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PRC Envelope #3 (125x176mm).
        /// </summary>
        public static string PrinterSize_PRCEnvelope3 {
            get {
                return ResourceManager.GetString("PrinterSize_PRCEnvelope3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PRC Envelope #3 Rotated (176x125mm).
        /// </summary>
        public static string PrinterSize_PRCEnvelope3Rotated {
            get {
                return ResourceManager.GetString("PrinterSize_PRCEnvelope3Rotated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PRC Envelope #4 (110x208mm).
        /// </summary>
        public static string PrinterSize_PRCEnvelope4 {
            get {
                return ResourceManager.GetString("PrinterSize_PRCEnvelope4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PRC Envelope #4 Rotated (208x110mm).
        /// </summary>
        public static string PrinterSize_PRCEnvelope4Rotated {
            get {
                return ResourceManager.GetString("PrinterSize_PRCEnvelope4Rotated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PRC Envelope #5 (110x220mm).
        /// </summary>
        public static string PrinterSize_PRCEnvelope5 {
            get {
                return ResourceManager.GetString("PrinterSize_PRCEnvelope5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PRC Envelope #5 Rotated (220x110mm).
        /// </summary>
        public static string PrinterSize_PRCEnvelope5Rotated {
            get {
                return ResourceManager.GetString("PrinterSize_PRCEnvelope5Rotated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PRC Envelope #6 (120x320mm).
        /// </summary>
        public static string PrinterSize_PRCEnvelope6 {
            get {
                return ResourceManager.GetString("PrinterSize_PRCEnvelope6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PRC Envelope #6 Rotated (320x120mm).
        /// </summary>
        public static string PrinterSize_PRCEnvelope6Rotated {
            get {
                return ResourceManager.GetString("PrinterSize_PRCEnvelope6Rotated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PRC Envelope #7 (160x230mm).
        /// </summary>
        public static string PrinterSize_PRCEnvelope7 {
            get {
                return ResourceManager.GetString("PrinterSize_PRCEnvelope7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PRC Envelope #7 Rotated (230x160mm).
        /// </summary>
        public static string PrinterSize_PRCEnvelope7Rotated {
            get {
                return ResourceManager.GetString("PrinterSize_PRCEnvelope7Rotated", resourceCulture);
            }
        }
    }
}
