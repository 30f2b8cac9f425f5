namespace Velmelia.Affinity.Resources {
    using System;
    
    
    public partial class StringTable {
        
        /// <summary>
        ///   Rename
        /// </summary>
        public static string NewDocumentDialog_MenuItem_RenamePreset {
            get {
                return ResourceManager.GetString("NewDocumentDialog_MenuItem_RenamePreset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Reset preset
        /// </summary>
        public static string NewDocumentDialog_MenuItem_ResetPreset {
            get {
                return ResourceManager.GetString("NewDocumentDialog_MenuItem_ResetPreset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Update to use current settings
        /// </summary>
        public static string NewDocumentDialog_MenuItem_UpdatePreset {
            get {
                return ResourceManager.GetString("NewDocumentDialog_MenuItem_UpdatePreset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pages options tooltip
        /// </summary>
        public static string NewDocumentDialog_PagesTabLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialog_PagesTabLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pin to top
        /// </summary>
        public static string NewDocumentDialog_Pinned {
            get {
                return ResourceManager.GetString("NewDocumentDialog_Pinned", resourceCulture);
            }
        }
        
        public static string NewDocumentDialog_Preset_SaveAs_Button {
            get {
                return ResourceManager.GetString("NewDocumentDialog_Preset_SaveAs_Button", resourceCulture);
            }
        }
        
        public static string NewDocumentDialog_PresetName_Label {
            get {
                return ResourceManager.GetString("NewDocumentDialog_PresetName_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Remove Folder
        /// </summary>
        public static string NewDocumentDialog_RemoveFolderLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialog_RemoveFolderLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Scale tab label
        /// </summary>
        public static string NewDocumentDialog_ScaleTabLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialog_ScaleTabLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Scale tab tooltip
        /// </summary>
        public static string NewDocumentDialog_ScaleTabToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialog_ScaleTabToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Scaling
        /// </summary>
        public static string NewDocumentDialog_ScalingTabLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialog_ScalingTabLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Name your document
        /// </summary>
        public static string NewDocumentDialog_TitleLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialog_TitleLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Toggle pin
        /// </summary>
        public static string NewDocumentDialog_TogglePin {
            get {
                return ResourceManager.GetString("NewDocumentDialog_TogglePin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Toggle favorite
        /// </summary>
        public static string NewDocumentDialog_ToggleStar {
            get {
                return ResourceManager.GetString("NewDocumentDialog_ToggleStar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add new preset
        /// </summary>
        public static string NewDocumentDialog_ToolTip_AddPreset {
            get {
                return ResourceManager.GetString("NewDocumentDialog_ToolTip_AddPreset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Create a new preset category
        /// </summary>
        public static string NewDocumentDialog_ToolTip_AddPresetCategory {
            get {
                return ResourceManager.GetString("NewDocumentDialog_ToolTip_AddPresetCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Remove custom preset
        /// </summary>
        public static string NewDocumentDialog_ToolTip_DeletePreset {
            get {
                return ResourceManager.GetString("NewDocumentDialog_ToolTip_DeletePreset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Rename
        /// </summary>
        public static string NewDocumentDialog_ToolTip_RenamePreset {
            get {
                return ResourceManager.GetString("NewDocumentDialog_ToolTip_RenamePreset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Replaces the selected preset with current settings
        /// </summary>
        public static string NewDocumentDialog_ToolTip_ReplacePreset {
            get {
                return ResourceManager.GetString("NewDocumentDialog_ToolTip_ReplacePreset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Reset custom presets
        /// </summary>
        public static string NewDocumentDialog_ToolTip_ResetPreset {
            get {
                return ResourceManager.GetString("NewDocumentDialog_ToolTip_ResetPreset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Save as..
        /// </summary>
        public static string NewDocumentDialog_ToolTip_SavePresetAs {
            get {
                return ResourceManager.GetString("NewDocumentDialog_ToolTip_SavePresetAs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Show favourites
        /// </summary>
        public static string NewDocumentDialog_ToolTip_ShowFavourites {
            get {
                return ResourceManager.GetString("NewDocumentDialog_ToolTip_ShowFavourites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Choose size and layout to get started
        /// </summary>
        public static string NewDocumentDialog_Welcome {
            get {
                return ResourceManager.GetString("NewDocumentDialog_Welcome", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Anchor
        /// </summary>
        public static string NewDocumentDialogAnchorLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogAnchorLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Horizontal
        /// </summary>
        public static string NewDocumentDialogArrangementHorizontal {
            get {
                return ResourceManager.GetString("NewDocumentDialogArrangementHorizontal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Layout
        /// </summary>
        public static string NewDocumentDialogArrangementLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogArrangementLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vertical
        /// </summary>
        public static string NewDocumentDialogArrangementVertical {
            get {
                return ResourceManager.GetString("NewDocumentDialogArrangementVertical", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Create Artboard(s) to drawing dimensions
        /// </summary>
        public static string NewDocumentDialogArtboardLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogArtboardLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Bleed colour
        /// </summary>
        public static string NewDocumentDialogBleedColour {
            get {
                return ResourceManager.GetString("NewDocumentDialogBleedColour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Bottom:
        /// </summary>
        public static string NewDocumentDialogBottomBleedLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogBottomBleedLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Lowest point divergent lines will go past page height
        /// </summary>
        public static string NewDocumentDialogBottomBleedToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialogBottomBleedToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Bottom:
        /// </summary>
        public static string NewDocumentDialogBottomMarginLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogBottomMarginLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Bottom margin
        /// </summary>
        public static string NewDocumentDialogBottomMarginToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialogBottomMarginToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Colour format
        /// </summary>
        public static string NewDocumentDialogColourFormatLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogColourFormatLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Select the document colour format
        /// </summary>
        public static string NewDocumentDialogColourFormatToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialogColourFormatToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Color
        /// </summary>
        public static string NewDocumentDialogColourLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogColourLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ICC Profile
        /// </summary>
        public static string NewDocumentDialogColourProfileLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogColourProfileLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Select the document colour profile
        /// </summary>
        public static string NewDocumentDialogColourProfileToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialogColourProfileToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Dimensions
        /// </summary>
        public static string NewDocumentDialogDimensionsLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogDimensionsLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Document Master
        /// </summary>
        public static string NewDocumentDialogDocumentMasterLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogDocumentMasterLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Document pages:
        /// </summary>
        public static string NewDocumentDialogDocumentPagesLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogDocumentPagesLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Page scale determines the relative size of objects when added
        ///to this document
        /// </summary>
        public static string NewDocumentDialogDocumentScaleToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialogDocumentScaleToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Document summary
        /// </summary>
        public static string NewDocumentDialogDocumentSummaryLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogDocumentSummaryLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Document units
        /// </summary>
        public static string NewDocumentDialogDocumentUnitsLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogDocumentUnitsLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The default units for this document
        /// </summary>
        public static string NewDocumentDialogDocumentUnitsToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialogDocumentUnitsToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Embed
        /// </summary>
        public static string NewDocumentDialogEmbedded {
            get {
                return ResourceManager.GetString("NewDocumentDialogEmbedded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Facing pages
        /// </summary>
        public static string NewDocumentDialogFacingPagesLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogFacingPagesLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Place image:
        /// </summary>
        public static string NewDocumentDialogImagePlacementPolicyLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogImagePlacementPolicyLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Method of adding/placing images into the document
        /// </summary>
        public static string NewDocumentDialogImagePlacementPolicyToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialogImagePlacementPolicyToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Include margins
        /// </summary>
        public static string NewDocumentDialogIncludeMarginsLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogIncludeMarginsLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Inner
        /// </summary>
        public static string NewDocumentDialogInnerBleedLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogInnerBleedLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Divergence past inner trim line
        /// </summary>
        public static string NewDocumentDialogInnerBleedToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialogInnerBleedToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Inner margin:
        /// </summary>
        public static string NewDocumentDialogInnerMarginLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogInnerMarginLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Inner margin
        /// </summary>
        public static string NewDocumentDialogInnerMarginToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialogInnerMarginToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Left:
        /// </summary>
        public static string NewDocumentDialogLeftBleedLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogLeftBleedLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Left-most point divergent lines will go past page width
        /// </summary>
        public static string NewDocumentDialogLeftBleedToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialogLeftBleedToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Left:
        /// </summary>
        public static string NewDocumentDialogLeftMarginLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogLeftMarginLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Left margin
        /// </summary>
        public static string NewDocumentDialogLeftMarginToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialogLeftMarginToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Link
        /// </summary>
        public static string NewDocumentDialogLinked {
            get {
                return ResourceManager.GetString("NewDocumentDialogLinked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Lock bleed values
        /// </summary>
        public static string NewDocumentDialogLockBleed {
            get {
                return ResourceManager.GetString("NewDocumentDialogLockBleed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Lock margins values
        /// </summary>
        public static string NewDocumentDialogLockMargins {
            get {
                return ResourceManager.GetString("NewDocumentDialogLockMargins", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Margin colour
        /// </summary>
        public static string NewDocumentDialogMarginColourLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogMarginColourLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Printer
        /// </summary>
        public static string NewDocumentDialogMarginsFromPrinterButton {
            get {
                return ResourceManager.GetString("NewDocumentDialogMarginsFromPrinterButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get margin values from installed printer
        /// </summary>
        public static string NewDocumentDialogMarginsFromPrinterToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialogMarginsFromPrinterToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Objects will snap to drawing scale units
        /// </summary>
        public static string NewDocumentDialogObjectsWillLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogObjectsWillLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Outer
        /// </summary>
        public static string NewDocumentDialogOuterBleedLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogOuterBleedLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Divergence past outer trim line
        /// </summary>
        public static string NewDocumentDialogOuterBleedToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialogOuterBleedToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Outer margin:
        /// </summary>
        public static string NewDocumentDialogOuterMarginLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogOuterMarginLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Outer margin
        /// </summary>
        public static string NewDocumentDialogOuterMarginToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialogOuterMarginToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Height:
        /// </summary>
        public static string NewDocumentDialogPageHeightLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogPageHeightLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   First page height
        /// </summary>
        public static string NewDocumentDialogPageHeightToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialogPageHeightToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Size
        /// </summary>
        public static string NewDocumentDialogPageSizeLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogPageSizeLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Page size will default to the drawing page size
        /// </summary>
        public static string NewDocumentDialogPageSizeToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialogPageSizeToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Type:
        /// </summary>
        public static string NewDocumentDialogPageTypeLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogPageTypeLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Determines if new documents will have artboards or not
        /// </summary>
        public static string NewDocumentDialogPageTypeToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialogPageTypeToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Width:
        /// </summary>
        public static string NewDocumentDialogPageWidthLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogPageWidthLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   First page width
        /// </summary>
        public static string NewDocumentDialogPageWidthToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialogPageWidthToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Portrait
        /// </summary>
        public static string NewDocumentDialogPortraitLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogPortraitLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Page orientation
        /// </summary>
        public static string NewDocumentDialogPortraitToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialogPortraitToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Readout units {0} (RMB to change)
        /// </summary>
        public static string NewDocumentDialogReadoutUnitsLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogReadoutUnitsLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Smart resampling
        /// </summary>
        public static string NewDocumentDialogResampleLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogResampleLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   When placing images this allows the program to decide the origin of the image and its resample method
        /// </summary>
        public static string NewDocumentDialogResampleToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialogResampleToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Resolution
        /// </summary>
        public static string NewDocumentDialogResolutionLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogResolutionLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Set the document resolution
        /// </summary>
        public static string NewDocumentDialogResolutionToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialogResolutionToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Double resolution
        /// </summary>
        public static string NewDocumentDialogRetinaLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogRetinaLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Setup with a Retina resolution (2x) and resize document on resolution change
        /// </summary>
        public static string NewDocumentDialogRetinaToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialogRetinaToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Right:
        /// </summary>
        public static string NewDocumentDialogRightBleedLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogRightBleedLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Right-most point divergent lines will go past page width
        /// </summary>
        public static string NewDocumentDialogRightBleedToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialogRightBleedToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Right:
        /// </summary>
        public static string NewDocumentDialogRightMarginLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogRightMarginLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Right margin
        /// </summary>
        public static string NewDocumentDialogRightMarginToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialogRightMarginToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Scale
        /// </summary>
        public static string NewDocumentDialogScaleLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogScaleLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Page size
        /// </summary>
        public static string NewDocumentDialogSizeLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogSizeLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Always Start Pages at the Bottom
        /// </summary>
        public static string NewDocumentDialogStartAtBottom {
            get {
                return ResourceManager.GetString("NewDocumentDialogStartAtBottom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Start at
        /// </summary>
        public static string NewDocumentDialogStartAtLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogStartAtLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Always Start Pages at the Top
        /// </summary>
        public static string NewDocumentDialogStartAtTop {
            get {
                return ResourceManager.GetString("NewDocumentDialogStartAtTop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Start on
        /// </summary>
        public static string NewDocumentDialogStartOnLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogStartOnLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Always Start Pages on the Left
        /// </summary>
        public static string NewDocumentDialogStartOnLeft {
            get {
                return ResourceManager.GetString("NewDocumentDialogStartOnLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Left pages will start on right
        /// </summary>
        public static string NewDocumentDialogStartOnLeftLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogStartOnLeftLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Always Start Pages on the Right
        /// </summary>
        public static string NewDocumentDialogStartOnRight {
            get {
                return ResourceManager.GetString("NewDocumentDialogStartOnRight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Top:
        /// </summary>
        public static string NewDocumentDialogTopBleedLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogTopBleedLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Highest point divergent lines will go past page height
        /// </summary>
        public static string NewDocumentDialogTopBleedToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialogTopBleedToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Top:
        /// </summary>
        public static string NewDocumentDialogTopMarginLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogTopMarginLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Top margin
        /// </summary>
        public static string NewDocumentDialogTopMarginToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialogTopMarginToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Set background colour to transparent
        /// </summary>
        public static string NewDocumentDialogTransparentLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogTransparentLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Transparent background
        /// </summary>
        public static string NewDocumentDialogTransparentToolTip {
            get {
                return ResourceManager.GetString("NewDocumentDialogTransparentToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Use drawing scale
        /// </summary>
        public static string NewDocumentDialogUseDrawingScaleLabel {
            get {
                return ResourceManager.GetString("NewDocumentDialogUseDrawingScaleLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;New custom fill&gt;
        /// </summary>
        public static string NewFillName {
            get {
                return ResourceManager.GetString("NewFillName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Height:
        /// </summary>
        public static string NewPatternLayerDialog_Height_Label {
            get {
                return ResourceManager.GetString("NewPatternLayerDialog_Height_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Specifies the distance between each pattern tile along the y-axis
        /// </summary>
        public static string NewPatternLayerDialog_Height_ToolTip {
            get {
                return ResourceManager.GetString("NewPatternLayerDialog_Height_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Lock aspect ratio
        /// </summary>
        public static string NewPatternLayerDialog_LockAspectRatio_ToolTip {
            get {
                return ResourceManager.GetString("NewPatternLayerDialog_LockAspectRatio_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pattern Layer
        /// </summary>
        public static string NewPatternLayerDialog_Title {
            get {
                return ResourceManager.GetString("NewPatternLayerDialog_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Width:
        /// </summary>
        public static string NewPatternLayerDialog_Width_Label {
            get {
                return ResourceManager.GetString("NewPatternLayerDialog_Width_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Specifies the distance between each pattern tile along the x-axis
        /// </summary>
        public static string NewPatternLayerDialog_Width_ToolTip {
            get {
                return ResourceManager.GetString("NewPatternLayerDialog_Width_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Version 1.6
        /// </summary>
        public static string NewShadowsHighlightsControl_Version_16 {
            get {
                return ResourceManager.GetString("NewShadowsHighlightsControl_Version_16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Version 1.7
        /// </summary>
        public static string NewShadowsHighlightsControl_Version_17 {
            get {
                return ResourceManager.GetString("NewShadowsHighlightsControl_Version_17", resourceCulture);
            }
        }
        
        /// <summary>
        ///   File Type
        /// </summary>
        public static string NewShadowsHighlightsControl_VersionLabel {
            get {
                return ResourceManager.GetString("NewShadowsHighlightsControl_VersionLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;New spot&gt;
        /// </summary>
        public static string NewSpotName {
            get {
                return ResourceManager.GetString("NewSpotName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   New {0}
        /// </summary>
        public static string NewTrial {
            get {
                return ResourceManager.GetString("NewTrial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A new version of {0} is available
        /// </summary>
        public static string NewVersionAvailable {
            get {
                return ResourceManager.GetString("NewVersionAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Your current version is v{0}, would you like to download the latest version (v{1})?
        /// </summary>
        public static string NewVersionAvailableDescription {
            get {
                return ResourceManager.GetString("NewVersionAvailableDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   No Change
        /// </summary>
        public static string NoChange {
            get {
                return ResourceManager.GetString("NoChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   None
        /// </summary>
        public static string NodeFlyout_Text {
            get {
                return ResourceManager.GetString("NodeFlyout_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   There are missing or unpowered hardware displays or input devices.
        ///Please check the hardware connections and power to these devices.
        /// </summary>
        public static string NoHardwareUserInterfaceWarning {
            get {
                return ResourceManager.GetString("NoHardwareUserInterfaceWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Non-Undoable Operation
        /// </summary>
        public static string NonUndoableOperation {
            get {
                return ResourceManager.GetString("NonUndoableOperation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   No printers
        /// </summary>
        public static string NoPrinters {
            get {
                return ResourceManager.GetString("NoPrinters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Notes
        /// </summary>
        public static string NotesPageShortTitle {
            get {
                return ResourceManager.GetString("NotesPageShortTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Document Notes
        /// </summary>
        public static string NotesPageTitle {
            get {
                return ResourceManager.GetString("NotesPageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   No Updates Available
        /// </summary>
        public static string NoUpdateAvailableCaption {
            get {
                return ResourceManager.GetString("NoUpdateAvailableCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The installed version of {0} is up to date.  There isn&apos;t a new version of this product currently available.
        /// </summary>
        public static string NoUpdateAvailableDescription {
            get {
                return ResourceManager.GetString("NoUpdateAvailableDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;None&gt;
        /// </summary>
        public static string NullPrinterName {
            get {
                return ResourceManager.GetString("NullPrinterName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OK
        /// </summary>
        public static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Email address...
        /// </summary>
        public static string OpenAssetLoginDialog_Email {
            get {
                return ResourceManager.GetString("OpenAssetLoginDialog_Email", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please login with your OpenAsset credentials to
        ///open this asset.
        /// </summary>
        public static string OpenAssetLoginDialog_Message1 {
            get {
                return ResourceManager.GetString("OpenAssetLoginDialog_Message1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please note if this is the first time you&apos;ve connected to
        ///OpenAsset, you will use your email address as your username.
        /// </summary>
        public static string OpenAssetLoginDialog_Message2 {
            get {
                return ResourceManager.GetString("OpenAssetLoginDialog_Message2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Password...
        /// </summary>
        public static string OpenAssetLoginDialog_Password {
            get {
                return ResourceManager.GetString("OpenAssetLoginDialog_Password", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OpenAsset Login
        /// </summary>
        public static string OpenAssetLoginDialog_TitleLabel {
            get {
                return ResourceManager.GetString("OpenAssetLoginDialog_TitleLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Open as template
        /// </summary>
        public static string OpenAsTemplate {
            get {
                return ResourceManager.GetString("OpenAsTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Open Online
        /// </summary>
        public static string OpenBook {
            get {
                return ResourceManager.GetString("OpenBook", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Open as a new document
        /// </summary>
        public static string OpenGenerationAsNewDocument {
            get {
                return ResourceManager.GetString("OpenGenerationAsNewDocument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Document not found
        /// </summary>
        public static string OpenRecentDocument_FileNotFoundMessageCaption {
            get {
                return ResourceManager.GetString("OpenRecentDocument_FileNotFoundMessageCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;{0}&apos; could not be found
        /// </summary>
        public static string OpenRecentDocument_FileNotFoundMessageText {
            get {
                return ResourceManager.GetString("OpenRecentDocument_FileNotFoundMessageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hide irrelevant features
        /// </summary>
        public static string OpenTypeDialog_HideIrrelevantFeatures {
            get {
                return ResourceManager.GetString("OpenTypeDialog_HideIrrelevantFeatures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OpenType
        /// </summary>
        public static string OpenTypeDialog_ShortTitle {
            get {
                return ResourceManager.GetString("OpenTypeDialog_ShortTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Choose OpenType Feature
        /// </summary>
        public static string OpenTypeDialog_TitleLabel {
            get {
                return ResourceManager.GetString("OpenTypeDialog_TitleLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Group of Layers
        /// </summary>
        public static string OperationGroup_Text {
            get {
                return ResourceManager.GetString("OperationGroup_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Group of Curves
        /// </summary>
        public static string OrderGroup_Text {
            get {
                return ResourceManager.GetString("OrderGroup_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Auto
        /// </summary>
        public static string OrientationAuto_Label {
            get {
                return ResourceManager.GetString("OrientationAuto_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Orientation will be decided by the height/width relationship
        /// </summary>
        public static string OrientationAuto_ToolTip {
            get {
                return ResourceManager.GetString("OrientationAuto_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Landscape
        /// </summary>
        public static string OrientationLandscape_Label {
            get {
                return ResourceManager.GetString("OrientationLandscape_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Orientation will be landscape
        /// </summary>
        public static string OrientationLandscape_ToolTip {
            get {
                return ResourceManager.GetString("OrientationLandscape_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Portrait
        /// </summary>
        public static string OrientationPortrait_Label {
            get {
                return ResourceManager.GetString("OrientationPortrait_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Orientation will be portrait
        /// </summary>
        public static string OrientationPortrait_ToolTip {
            get {
                return ResourceManager.GetString("OrientationPortrait_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Outline Selection Tool
        /// </summary>
        public static string OutlineSelectionToolPanel_TitleLabel {
            get {
                return ResourceManager.GetString("OutlineSelectionToolPanel_TitleLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Overlays
        /// </summary>
        public static string OverlaysPageShortTitle {
            get {
                return ResourceManager.GetString("OverlaysPageShortTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0} Document(s) Received
        /// </summary>
        public static string P2PDocumentOfferDialog_Caption {
            get {
                return ResourceManager.GetString("P2PDocumentOfferDialog_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Close after sending
        /// </summary>
        public static string P2PDocumentOfferDialog_CloseAfterSending {
            get {
                return ResourceManager.GetString("P2PDocumentOfferDialog_CloseAfterSending", resourceCulture);
            }
        }
        
        /// <summary>
        ///   List all Affinity applications on your local network
        /// </summary>
        public static string P2PDocumentOfferDialog_ListAllApps {
            get {
                return ResourceManager.GetString("P2PDocumentOfferDialog_ListAllApps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Send history along with document
        /// </summary>
        public static string P2PDocumentOfferDialog_SendWithHistory {
            get {
                return ResourceManager.GetString("P2PDocumentOfferDialog_SendWithHistory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Choose Device
        /// </summary>
        public static string P2PDocumentOfferDialog_Title {
            get {
                return ResourceManager.GetString("P2PDocumentOfferDialog_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Failed to save package.
        /// </summary>
        public static string PackageDocument_FailedToSavePackageMessage {
            get {
                return ResourceManager.GetString("PackageDocument_FailedToSavePackageMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Save Package
        /// </summary>
        public static string PackageDocument_FailedToSavePackageTitle {
            get {
                return ResourceManager.GetString("PackageDocument_FailedToSavePackageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Folder not empty
        /// </summary>
        public static string PackageDocument_FolderNotEmptyCaption {
            get {
                return ResourceManager.GetString("PackageDocument_FolderNotEmptyCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   This document contains no external assets
        /// </summary>
        public static string PackageDocument_NoResourcesCaption {
            get {
                return ResourceManager.GetString("PackageDocument_NoResourcesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Package
        /// </summary>
        public static string PackageDocument_Package {
            get {
                return ResourceManager.GetString("PackageDocument_Package", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Save Package...
        /// </summary>
        public static string PackageDocument_SavePackage {
            get {
                return ResourceManager.GetString("PackageDocument_SavePackage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Package Document
        /// </summary>
        public static string PackageDocument_Title {
            get {
                return ResourceManager.GetString("PackageDocument_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Document contains external assets. If you plan to distribute or move this document, save a package to a new location which contains all external assets.
        ///
        ///Install fonts (shared by system; not embedded) or change type tool default font to a system font to prevent the document from being modified.&gt;
        /// </summary>
        public static string PackageDocument_Warning_Message {
            get {
                return ResourceManager.GetString("PackageDocument_Warning_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Unconfirmed Document Assets
        /// </summary>
        public static string PackageDocument_Warning_Title {
            get {
                return ResourceManager.GetString("PackageDocument_Warning_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Fonts
        /// </summary>
        public static string PackageDocumentDialog_Fonts {
            get {
                return ResourceManager.GetString("PackageDocumentDialog_Fonts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Install
        /// </summary>
        public static string PackageDocumentDialog_FontsInstall {
            get {
                return ResourceManager.GetString("PackageDocumentDialog_FontsInstall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Missing
        /// </summary>
        public static string PackageDocumentDialog_FontsMissing {
            get {
                return ResourceManager.GetString("PackageDocumentDialog_FontsMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Modified
        /// </summary>
        public static string PackageDocumentDialog_FontsModified {
            get {
                return ResourceManager.GetString("PackageDocumentDialog_FontsModified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Name
        /// </summary>
        public static string PackageDocumentDialog_FontsName {
            get {
                return ResourceManager.GetString("PackageDocumentDialog_FontsName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Package
        /// </summary>
        public static string PackageDocumentDialog_FontsPackage {
            get {
                return ResourceManager.GetString("PackageDocumentDialog_FontsPackage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Restricted
        /// </summary>
        public static string PackageDocumentDialog_FontsRestricted {
            get {
                return ResourceManager.GetString("PackageDocumentDialog_FontsRestricted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Status
        /// </summary>
        public static string PackageDocumentDialog_FontsStatus {
            get {
                return ResourceManager.GetString("PackageDocumentDialog_FontsStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Total
        /// </summary>
        public static string PackageDocumentDialog_FontsTotal {
            get {
                return ResourceManager.GetString("PackageDocumentDialog_FontsTotal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Images
        /// </summary>
        public static string PackageDocumentDialog_Images {
            get {
                return ResourceManager.GetString("PackageDocumentDialog_Images", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Linked
        /// </summary>
        public static string PackageDocumentDialog_ImagesLinked {
            get {
                return ResourceManager.GetString("PackageDocumentDialog_ImagesLinked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Missing
        /// </summary>
        public static string PackageDocumentDialog_ImagesMissing {
            get {
                return ResourceManager.GetString("PackageDocumentDialog_ImagesMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Modified
        /// </summary>
        public static string PackageDocumentDialog_ImagesModified {
            get {
                return ResourceManager.GetString("PackageDocumentDialog_ImagesModified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Name
        /// </summary>
        public static string PackageDocumentDialog_ImagesName {
            get {
                return ResourceManager.GetString("PackageDocumentDialog_ImagesName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Package
        /// </summary>
        public static string PackageDocumentDialog_ImagesPackage {
            get {
                return ResourceManager.GetString("PackageDocumentDialog_ImagesPackage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Status
        /// </summary>
        public static string PackageDocumentDialog_ImagesStatus {
            get {
                return ResourceManager.GetString("PackageDocumentDialog_ImagesStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Total
        /// </summary>
        public static string PackageDocumentDialog_ImagesTotal {
            get {
                return ResourceManager.GetString("PackageDocumentDialog_ImagesTotal", resourceCulture);
            }
        }
    }
}
