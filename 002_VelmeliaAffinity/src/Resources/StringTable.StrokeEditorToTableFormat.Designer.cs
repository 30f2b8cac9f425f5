namespace Velmelia.Affinity.Resources {
    public partial class StringTable {
        
        public static string StrokeEditor_ArrowHeadInsideToolTip {
            get {
                return ResourceManager.GetString("StrokeEditor_ArrowHeadInsideToolTip", resourceCulture);
            }
        }
        
        public static string StrokeEditor_ArrowHeadOutsideToolTip {
            get {
                return ResourceManager.GetString("StrokeEditor_ArrowHeadOutsideToolTip", resourceCulture);
            }
        }
        
        public static string StrokeEditor_ArrowHeadStartLabel {
            get {
                return ResourceManager.GetString("StrokeEditor_ArrowHeadStartLabel", resourceCulture);
            }
        }
        
        public static string StrokeEditor_ArrowHeadSwapToolTip {
            get {
                return ResourceManager.GetString("StrokeEditor_ArrowHeadSwapToolTip", resourceCulture);
            }
        }
        
        public static string StrokeEditor_CapLabel {
            get {
                return ResourceManager.GetString("StrokeEditor_CapLabel", resourceCulture);
            }
        }
        
        public static string StrokeEditor_DashBalancedToolTip {
            get {
                return ResourceManager.GetString("StrokeEditor_DashBalancedToolTip", resourceCulture);
            }
        }
        
        public static string StrokeEditor_DashLabel {
            get {
                return ResourceManager.GetString("StrokeEditor_DashLabel", resourceCulture);
            }
        }
        
        public static string StrokeEditor_DrawBehindFillLabel {
            get {
                return ResourceManager.GetString("StrokeEditor_DrawBehindFillLabel", resourceCulture);
            }
        }
        
        public static string StrokeEditor_GapLabel {
            get {
                return ResourceManager.GetString("StrokeEditor_GapLabel", resourceCulture);
            }
        }
        
        public static string StrokeEditor_JoinLabel {
            get {
                return ResourceManager.GetString("StrokeEditor_JoinLabel", resourceCulture);
            }
        }
        
        public static string StrokeEditor_LineAlignCentreToolTip {
            get {
                return ResourceManager.GetString("StrokeEditor_LineAlignCentreToolTip", resourceCulture);
            }
        }
        
        public static string StrokeEditor_LineAlignInsideToolTip {
            get {
                return ResourceManager.GetString("StrokeEditor_LineAlignInsideToolTip", resourceCulture);
            }
        }
        
        public static string StrokeEditor_LineAlignOutsideToolTip {
            get {
                return ResourceManager.GetString("StrokeEditor_LineAlignOutsideToolTip", resourceCulture);
            }
        }
        
        public static string StrokeEditor_LineCapButtToolTip {
            get {
                return ResourceManager.GetString("StrokeEditor_LineCapButtToolTip", resourceCulture);
            }
        }
        
        public static string StrokeEditor_LineCapRoundToolTip {
            get {
                return ResourceManager.GetString("StrokeEditor_LineCapRoundToolTip", resourceCulture);
            }
        }
        
        public static string StrokeEditor_LineCapSquareToolTip {
            get {
                return ResourceManager.GetString("StrokeEditor_LineCapSquareToolTip", resourceCulture);
            }
        }
        
        public static string StrokeEditor_LineDrawBackToolTip {
            get {
                return ResourceManager.GetString("StrokeEditor_LineDrawBackToolTip", resourceCulture);
            }
        }
        
        public static string StrokeEditor_LineDrawFrontToolTip {
            get {
                return ResourceManager.GetString("StrokeEditor_LineDrawFrontToolTip", resourceCulture);
            }
        }
        
        public static string StrokeEditor_LineDrawOrderLabel {
            get {
                return ResourceManager.GetString("StrokeEditor_LineDrawOrderLabel", resourceCulture);
            }
        }
        
        public static string StrokeEditor_LineJoinBevelToolTip {
            get {
                return ResourceManager.GetString("StrokeEditor_LineJoinBevelToolTip", resourceCulture);
            }
        }
        
        public static string StrokeEditor_LineJoinMitreToolTip {
            get {
                return ResourceManager.GetString("StrokeEditor_LineJoinMitreToolTip", resourceCulture);
            }
        }
        
        public static string StrokeEditor_LineJoinRoundToolTip {
            get {
                return ResourceManager.GetString("StrokeEditor_LineJoinRoundToolTip", resourceCulture);
            }
        }
        
        public static string StrokeEditor_LineTypeDashToolTip {
            get {
                return ResourceManager.GetString("StrokeEditor_LineTypeDashToolTip", resourceCulture);
            }
        }
        
        public static string StrokeEditor_LineTypeNoChangeToolTip {
            get {
                return ResourceManager.GetString("StrokeEditor_LineTypeNoChangeToolTip", resourceCulture);
            }
        }
        
        public static string StrokeEditor_LineTypeNoneToolTip {
            get {
                return ResourceManager.GetString("StrokeEditor_LineTypeNoneToolTip", resourceCulture);
            }
        }
        
        public static string StrokeEditor_LineTypeSolidToolTip {
            get {
                return ResourceManager.GetString("StrokeEditor_LineTypeSolidToolTip", resourceCulture);
            }
        }
        
        public static string StrokeEditor_LineTypeTextureToolTip {
            get {
                return ResourceManager.GetString("StrokeEditor_LineTypeTextureToolTip", resourceCulture);
            }
        }
        
        public static string StrokeEditor_MitreLabel {
            get {
                return ResourceManager.GetString("StrokeEditor_MitreLabel", resourceCulture);
            }
        }
        
        public static string StrokeEditor_PhaseLabel {
            get {
                return ResourceManager.GetString("StrokeEditor_PhaseLabel", resourceCulture);
            }
        }
        
        public static string StrokeEditor_PressureLabel {
            get {
                return ResourceManager.GetString("StrokeEditor_PressureLabel", resourceCulture);
            }
        }
        
        public static string StrokeEditor_PropertiesLabel {
            get {
                return ResourceManager.GetString("StrokeEditor_PropertiesLabel", resourceCulture);
            }
        }
        
        public static string StrokeEditor_ScaleWithObjectLabel {
            get {
                return ResourceManager.GetString("StrokeEditor_ScaleWithObjectLabel", resourceCulture);
            }
        }
        
        public static string StrokeEditor_StyleLabel {
            get {
                return ResourceManager.GetString("StrokeEditor_StyleLabel", resourceCulture);
            }
        }
        
        public static string StrokeEditor_WidthLabel {
            get {
                return ResourceManager.GetString("StrokeEditor_WidthLabel", resourceCulture);
            }
        }
        
        public static string StrokePageShortTitle {
            get {
                return ResourceManager.GetString("StrokePageShortTitle", resourceCulture);
            }
        }
        
        public static string StrokePageTitle {
            get {
                return ResourceManager.GetString("StrokePageTitle", resourceCulture);
            }
        }
        
        public static string Studio_ToolTip_Suffix {
            get {
                return ResourceManager.GetString("Studio_ToolTip_Suffix", resourceCulture);
            }
        }
        
        public static string StudioPresetsManagerDialog_Button_ApplyPreset {
            get {
                return ResourceManager.GetString("StudioPresetsManagerDialog_Button_ApplyPreset", resourceCulture);
            }
        }
        
        public static string StudioPresetsManagerDialog_Button_DeletePreset {
            get {
                return ResourceManager.GetString("StudioPresetsManagerDialog_Button_DeletePreset", resourceCulture);
            }
        }
        
        public static string StudioPresetsManagerDialog_Button_Export {
            get {
                return ResourceManager.GetString("StudioPresetsManagerDialog_Button_Export", resourceCulture);
            }
        }
        
        public static string StudioPresetsManagerDialog_Button_Import {
            get {
                return ResourceManager.GetString("StudioPresetsManagerDialog_Button_Import", resourceCulture);
            }
        }
        
        public static string StudioPresetsManagerDialog_Button_RenamePreset {
            get {
                return ResourceManager.GetString("StudioPresetsManagerDialog_Button_RenamePreset", resourceCulture);
            }
        }
        
        public static string StudioPresetsManagerDialog_TitleLabel {
            get {
                return ResourceManager.GetString("StudioPresetsManagerDialog_TitleLabel", resourceCulture);
            }
        }
        
        public static string StylePageContextMenu_AddCategoryLabel {
            get {
                return ResourceManager.GetString("StylePageContextMenu_AddCategoryLabel", resourceCulture);
            }
        }
        
        public static string StylePageContextMenu_AddStyleFromSelectionLabel {
            get {
                return ResourceManager.GetString("StylePageContextMenu_AddStyleFromSelectionLabel", resourceCulture);
            }
        }
        
        public static string StylePageContextMenu_DuplicateCurrentCategoryLabel {
            get {
                return ResourceManager.GetString("StylePageContextMenu_DuplicateCurrentCategoryLabel", resourceCulture);
            }
        }
        
        public static string StylePageContextMenu_ExportCurrentCategoryLabel {
            get {
                return ResourceManager.GetString("StylePageContextMenu_ExportCurrentCategoryLabel", resourceCulture);
            }
        }
        
        public static string StylePageContextMenu_ImportCurrentCategoryLabel {
            get {
                return ResourceManager.GetString("StylePageContextMenu_ImportCurrentCategoryLabel", resourceCulture);
            }
        }
        
        public static string StylePageContextMenu_RemoveCurrentCategoryLabel {
            get {
                return ResourceManager.GetString("StylePageContextMenu_RemoveCurrentCategoryLabel", resourceCulture);
            }
        }
        
        public static string StylePageContextMenu_RemoveStyleLabel {
            get {
                return ResourceManager.GetString("StylePageContextMenu_RemoveStyleLabel", resourceCulture);
            }
        }
        
        public static string StylePageContextMenu_RenameCurrentCategoryLabel {
            get {
                return ResourceManager.GetString("StylePageContextMenu_RenameCurrentCategoryLabel", resourceCulture);
            }
        }
        
        public static string StylePageContextMenu_RenameStyleLabel {
            get {
                return ResourceManager.GetString("StylePageContextMenu_RenameStyleLabel", resourceCulture);
            }
        }
        
        public static string StylePageContextMenu_SetSortCategoriesByDate {
            get {
                return ResourceManager.GetString("StylePageContextMenu_SetSortCategoriesByDate", resourceCulture);
            }
        }
        
        public static string StylePageContextMenu_SetSortCategoriesByName {
            get {
                return ResourceManager.GetString("StylePageContextMenu_SetSortCategoriesByName", resourceCulture);
            }
        }
        
        public static string StylePageContextMenu_SortCategories {
            get {
                return ResourceManager.GetString("StylePageContextMenu_SortCategories", resourceCulture);
            }
        }
        
        public static string StylePageContextMenu_UninstallPackLabel {
            get {
                return ResourceManager.GetString("StylePageContextMenu_UninstallPackLabel", resourceCulture);
            }
        }
        
        public static string StylesPageShortTitle {
            get {
                return ResourceManager.GetString("StylesPageShortTitle", resourceCulture);
            }
        }
        
        public static string StylesPageTitle {
            get {
                return ResourceManager.GetString("StylesPageTitle", resourceCulture);
            }
        }
        
        public static string SubMode_AndLabel {
            get {
                return ResourceManager.GetString("SubMode_AndLabel", resourceCulture);
            }
        }
        
        public static string SubMode_AndToolTip {
            get {
                return ResourceManager.GetString("SubMode_AndToolTip", resourceCulture);
            }
        }
        
        public static string SubMode_EraseLabel {
            get {
                return ResourceManager.GetString("SubMode_EraseLabel", resourceCulture);
            }
        }
        
        public static string SubMode_EraseToolTip {
            get {
                return ResourceManager.GetString("SubMode_EraseToolTip", resourceCulture);
            }
        }
        
        public static string SubMode_NormalLabel {
            get {
                return ResourceManager.GetString("SubMode_NormalLabel", resourceCulture);
            }
        }
        
        public static string SubMode_NormalToolTip {
            get {
                return ResourceManager.GetString("SubMode_NormalToolTip", resourceCulture);
            }
        }
        
        public static string SubMode_OrLabel {
            get {
                return ResourceManager.GetString("SubMode_OrLabel", resourceCulture);
            }
        }
        
        public static string SubMode_OrToolTip {
            get {
                return ResourceManager.GetString("SubMode_OrToolTip", resourceCulture);
            }
        }
        
        public static string SubSyncMode_CurrentLabel {
            get {
                return ResourceManager.GetString("SubSyncMode_CurrentLabel", resourceCulture);
            }
        }
        
        public static string SubSyncMode_CurrentToolTip {
            get {
                return ResourceManager.GetString("SubSyncMode_CurrentToolTip", resourceCulture);
            }
        }
        
        public static string SubSyncMode_PreviousLabel {
            get {
                return ResourceManager.GetString("SubSyncMode_PreviousLabel", resourceCulture);
            }
        }
        
        public static string SubSyncMode_PreviousToolTip {
            get {
                return ResourceManager.GetString("SubSyncMode_PreviousToolTip", resourceCulture);
            }
        }
        
        public static string SubSyncMode_WholeLabel {
            get {
                return ResourceManager.GetString("SubSyncMode_WholeLabel", resourceCulture);
            }
        }
        
        public static string SubSyncMode_WholeToolTip {
            get {
                return ResourceManager.GetString("SubSyncMode_WholeToolTip", resourceCulture);
            }
        }
        
        public static string SubToolPanel_Title {
            get {
                return ResourceManager.GetString("SubToolPanel_Title", resourceCulture);
            }
        }
        
        public static string SwatchesPageShortTitle {
            get {
                return ResourceManager.GetString("SwatchesPageShortTitle", resourceCulture);
            }
        }
        
        public static string SwatchesPageTitle {
            get {
                return ResourceManager.GetString("SwatchesPageTitle", resourceCulture);
            }
        }
        
        public static string SwatchesView_AddFillToPaletteToolTip {
            get {
                return ResourceManager.GetString("SwatchesView_AddFillToPaletteToolTip", resourceCulture);
            }
        }
        
        public static string SwatchesView_AddToPaletteLinkToolTip {
            get {
                return ResourceManager.GetString("SwatchesView_AddToPaletteLinkToolTip", resourceCulture);
            }
        }
        
        public static string SwatchesView_RecentLabel {
            get {
                return ResourceManager.GetString("SwatchesView_RecentLabel", resourceCulture);
            }
        }
        
        public static string SwatchPageContextMenu_AddApplicationPaletteLabel {
            get {
                return ResourceManager.GetString("SwatchPageContextMenu_AddApplicationPaletteLabel", resourceCulture);
            }
        }
        
        public static string SwatchPageContextMenu_AddDocumentPaletteLabel {
            get {
                return ResourceManager.GetString("SwatchPageContextMenu_AddDocumentPaletteLabel", resourceCulture);
            }
        }
        
        public static string SwatchPageContextMenu_AddGlobalColourLabel {
            get {
                return ResourceManager.GetString("SwatchPageContextMenu_AddGlobalColourLabel", resourceCulture);
            }
        }
        
        public static string SwatchPageContextMenu_AddRegistrationColourLabel {
            get {
                return ResourceManager.GetString("SwatchPageContextMenu_AddRegistrationColourLabel", resourceCulture);
            }
        }
        
        public static string SwatchPageContextMenu_AddSystemPaletteLabel {
            get {
                return ResourceManager.GetString("SwatchPageContextMenu_AddSystemPaletteLabel", resourceCulture);
            }
        }
        
        public static string SwatchPageContextMenu_AlphabeticalLabel {
            get {
                return ResourceManager.GetString("SwatchPageContextMenu_AlphabeticalLabel", resourceCulture);
            }
        }
        
        public static string SwatchPageContextMenu_AppearanceLabel {
            get {
                return ResourceManager.GetString("SwatchPageContextMenu_AppearanceLabel", resourceCulture);
            }
        }
        
        public static string SwatchPageContextMenu_CMYK8_Label {
            get {
                return ResourceManager.GetString("SwatchPageContextMenu_CMYK8_Label", resourceCulture);
            }
        }
        
        public static string SwatchPageContextMenu_ColourLabel {
            get {
                return ResourceManager.GetString("SwatchPageContextMenu_ColourLabel", resourceCulture);
            }
        }
        
        public static string SwatchPageContextMenu_CreatePaletteColoursFromDocumentLabel {
            get {
                return ResourceManager.GetString("SwatchPageContextMenu_CreatePaletteColoursFromDocumentLabel", resourceCulture);
            }
        }
        
        public static string SwatchPageContextMenu_CreatePaletteFillsFromDocumentLabel {
            get {
                return ResourceManager.GetString("SwatchPageContextMenu_CreatePaletteFillsFromDocumentLabel", resourceCulture);
            }
        }
        
        public static string SwatchPageContextMenu_CreatePaletteFromDocumentAsApplicationPaletteLabel {
            get {
                return ResourceManager.GetString("SwatchPageContextMenu_CreatePaletteFromDocumentAsApplicationPaletteLabel", resourceCulture);
            }
        }
        
        public static string SwatchPageContextMenu_CreatePaletteFromDocumentAsDocumentPaletteLabel {
            get {
                return ResourceManager.GetString("SwatchPageContextMenu_CreatePaletteFromDocumentAsDocumentPaletteLabel", resourceCulture);
            }
        }
        
        public static string SwatchPageContextMenu_CreatePaletteFromDocumentAsSystemPaletteLabel {
            get {
                return ResourceManager.GetString("SwatchPageContextMenu_CreatePaletteFromDocumentAsSystemPaletteLabel", resourceCulture);
            }
        }
        
        public static string SwatchPageContextMenu_CreatePaletteFromImageLabel {
            get {
                return ResourceManager.GetString("SwatchPageContextMenu_CreatePaletteFromImageLabel", resourceCulture);
            }
        }
        
        public static string SwatchPageContextMenu_CreatePaletteLabel {
            get {
                return ResourceManager.GetString("SwatchPageContextMenu_CreatePaletteLabel", resourceCulture);
            }
        }
        
        public static string SwatchPageContextMenu_DeletePaletteLabel {
            get {
                return ResourceManager.GetString("SwatchPageContextMenu_DeletePaletteLabel", resourceCulture);
            }
        }
        
        public static string SwatchPageContextMenu_DuplicatePaletteLabel {
            get {
                return ResourceManager.GetString("SwatchPageContextMenu_DuplicatePaletteLabel", resourceCulture);
            }
        }
        
        public static string SwatchPageContextMenu_ExportPaletteLabel {
            get {
                return ResourceManager.GetString("SwatchPageContextMenu_ExportPaletteLabel", resourceCulture);
            }
        }
        
        public static string SwatchPageContextMenu_Grey16_Label {
            get {
                return ResourceManager.GetString("SwatchPageContextMenu_Grey16_Label", resourceCulture);
            }
        }
        
        public static string SwatchPageContextMenu_Grey8_Label {
            get {
                return ResourceManager.GetString("SwatchPageContextMenu_Grey8_Label", resourceCulture);
            }
        }
        
        public static string SwatchPageContextMenu_GridModeLabel {
            get {
                return ResourceManager.GetString("SwatchPageContextMenu_GridModeLabel", resourceCulture);
            }
        }
        
        public static string SwatchPageContextMenu_ImportPaletteAsApplicationPaletteLabel {
            get {
                return ResourceManager.GetString("SwatchPageContextMenu_ImportPaletteAsApplicationPaletteLabel", resourceCulture);
            }
        }
        
        public static string SwatchPageContextMenu_ImportPaletteAsDocumentPaletteLabel {
            get {
                return ResourceManager.GetString("SwatchPageContextMenu_ImportPaletteAsDocumentPaletteLabel", resourceCulture);
            }
        }
        
        public static string SwatchPageContextMenu_ImportPaletteAsSystemPaletteLabel {
            get {
                return ResourceManager.GetString("SwatchPageContextMenu_ImportPaletteAsSystemPaletteLabel", resourceCulture);
            }
        }
        
        public static string SwatchPageContextMenu_ImportPaletteLabel {
            get {
                return ResourceManager.GetString("SwatchPageContextMenu_ImportPaletteLabel", resourceCulture);
            }
        }
        
        public static string SwatchPageContextMenu_LAB16_Label {
            get {
                return ResourceManager.GetString("SwatchPageContextMenu_LAB16_Label", resourceCulture);
            }
        }
        
        public static string SwatchPageContextMenu_LargeLabel {
            get {
                return ResourceManager.GetString("SwatchPageContextMenu_LargeLabel", resourceCulture);
            }
        }
        
        public static string SwatchPageContextMenu_ListModeLabel {
            get {
                return ResourceManager.GetString("SwatchPageContextMenu_ListModeLabel", resourceCulture);
            }
        }
        
        public static string SwatchPageContextMenu_MediumLabel {
            get {
                return ResourceManager.GetString("SwatchPageContextMenu_MediumLabel", resourceCulture);
            }
        }
        
        public static string SwatchPageContextMenu_RemoveAsDefaultForLabel {
            get {
                return ResourceManager.GetString("SwatchPageContextMenu_RemoveAsDefaultForLabel", resourceCulture);
            }
        }
        
        public static string SwatchPageContextMenu_RenamePaletteLabel {
            get {
                return ResourceManager.GetString("SwatchPageContextMenu_RenamePaletteLabel", resourceCulture);
            }
        }
        
        public static string SwatchPageContextMenu_RGBA16_Label {
            get {
                return ResourceManager.GetString("SwatchPageContextMenu_RGBA16_Label", resourceCulture);
            }
        }
        
        public static string SwatchPageContextMenu_RGBA8_Label {
            get {
                return ResourceManager.GetString("SwatchPageContextMenu_RGBA8_Label", resourceCulture);
            }
        }
        
        public static string SwatchPageContextMenu_SetAsDefaultForLabel {
            get {
                return ResourceManager.GetString("SwatchPageContextMenu_SetAsDefaultForLabel", resourceCulture);
            }
        }
        
        public static string SwatchPageContextMenu_SmallLabel {
            get {
                return ResourceManager.GetString("SwatchPageContextMenu_SmallLabel", resourceCulture);
            }
        }
        
        public static string SwatchPageContextMenu_SortLabel {
            get {
                return ResourceManager.GetString("SwatchPageContextMenu_SortLabel", resourceCulture);
            }
        }
        
        public static string SwatchPageContextMenu_UninstallPackLabel {
            get {
                return ResourceManager.GetString("SwatchPageContextMenu_UninstallPackLabel", resourceCulture);
            }
        }
        
        public static string SwatchPageItemContextMenu_DeleteColour_Label {
            get {
                return ResourceManager.GetString("SwatchPageItemContextMenu_DeleteColour_Label", resourceCulture);
            }
        }
        
        public static string SwatchPageItemContextMenu_DeleteFill_Label {
            get {
                return ResourceManager.GetString("SwatchPageItemContextMenu_DeleteFill_Label", resourceCulture);
            }
        }
        
        public static string SwatchPageItemContextMenu_EditFill_Label {
            get {
                return ResourceManager.GetString("SwatchPageItemContextMenu_EditFill_Label", resourceCulture);
            }
        }
        
        public static string SwatchPageItemContextMenu_MakeCopy_Label {
            get {
                return ResourceManager.GetString("SwatchPageItemContextMenu_MakeCopy_Label", resourceCulture);
            }
        }
        
        public static string SwatchPageItemContextMenu_MakeGlobal_Label {
            get {
                return ResourceManager.GetString("SwatchPageItemContextMenu_MakeGlobal_Label", resourceCulture);
            }
        }
        
        public static string SwatchPageItemContextMenu_Overprint_Label {
            get {
                return ResourceManager.GetString("SwatchPageItemContextMenu_Overprint_Label", resourceCulture);
            }
        }
        
        public static string SwatchPageItemContextMenu_RenameFill_Label {
            get {
                return ResourceManager.GetString("SwatchPageItemContextMenu_RenameFill_Label", resourceCulture);
            }
        }
        
        public static string SwatchPageItemContextMenu_RenameGlobalColour_Label {
            get {
                return ResourceManager.GetString("SwatchPageItemContextMenu_RenameGlobalColour_Label", resourceCulture);
            }
        }
        
        public static string SwatchPageItemContextMenu_RenameSpot_Label {
            get {
                return ResourceManager.GetString("SwatchPageItemContextMenu_RenameSpot_Label", resourceCulture);
            }
        }
        
        public static string SwatchPageOpacityLabel {
            get {
                return ResourceManager.GetString("SwatchPageOpacityLabel", resourceCulture);
            }
        }
        
        public static string SwitchToWorkspaceCommand {
            get {
                return ResourceManager.GetString("SwitchToWorkspaceCommand", resourceCulture);
            }
        }
        
        public static string Symbols_DeleteCaption {
            get {
                return ResourceManager.GetString("Symbols_DeleteCaption", resourceCulture);
            }
        }
        
        public static string Symbols_DeleteDescription {
            get {
                return ResourceManager.GetString("Symbols_DeleteDescription", resourceCulture);
            }
        }
        
        public static string Symbols_RenameCaption {
            get {
                return ResourceManager.GetString("Symbols_RenameCaption", resourceCulture);
            }
        }
        
        public static string Symbols_RenameDescription {
            get {
                return ResourceManager.GetString("Symbols_RenameDescription", resourceCulture);
            }
        }
        
        public static string SymbolsPage_Create {
            get {
                return ResourceManager.GetString("SymbolsPage_Create", resourceCulture);
            }
        }
        
        public static string SymbolsPage_CreateSymbolTooltip {
            get {
                return ResourceManager.GetString("SymbolsPage_CreateSymbolTooltip", resourceCulture);
            }
        }
        
        public static string SymbolsPage_Delete {
            get {
                return ResourceManager.GetString("SymbolsPage_Delete", resourceCulture);
            }
        }
        
        public static string SymbolsPage_DetachSymbolTooltip {
            get {
                return ResourceManager.GetString("SymbolsPage_DetachSymbolTooltip", resourceCulture);
            }
        }
        
        public static string SymbolsPage_Rename {
            get {
                return ResourceManager.GetString("SymbolsPage_Rename", resourceCulture);
            }
        }
        
        public static string SymbolsPage_SyncSymbolLabel {
            get {
                return ResourceManager.GetString("SymbolsPage_SyncSymbolLabel", resourceCulture);
            }
        }
        
        public static string SymbolsPage_SyncSymbolTooltip {
            get {
                return ResourceManager.GetString("SymbolsPage_SyncSymbolTooltip", resourceCulture);
            }
        }
        
        public static string SymbolsPageShortTitle {
            get {
                return ResourceManager.GetString("SymbolsPageShortTitle", resourceCulture);
            }
        }
        
        public static string SymbolsPageTitle {
            get {
                return ResourceManager.GetString("SymbolsPageTitle", resourceCulture);
            }
        }
        
        public static string SynchronizeChapters_MasterPages {
            get {
                return ResourceManager.GetString("SynchronizeChapters_MasterPages", resourceCulture);
            }
        }
        
        public static string SynchronizeChapters_MasterPages_Copy {
            get {
                return ResourceManager.GetString("SynchronizeChapters_MasterPages_Copy", resourceCulture);
            }
        }
        
        public static string SynchronizeChapters_MasterPages_Off {
            get {
                return ResourceManager.GetString("SynchronizeChapters_MasterPages_Off", resourceCulture);
            }
        }
        
        public static string SynchronizeChapters_MasterPages_Reapply {
            get {
                return ResourceManager.GetString("SynchronizeChapters_MasterPages_Reapply", resourceCulture);
            }
        }
        
        public static string SynchronizeChapters_Swatches {
            get {
                return ResourceManager.GetString("SynchronizeChapters_Swatches", resourceCulture);
            }
        }
        
        public static string SynchronizeChapters_SynchronizeNow {
            get {
                return ResourceManager.GetString("SynchronizeChapters_SynchronizeNow", resourceCulture);
            }
        }
        
        public static string SynchronizeChapters_TableFormats {
            get {
                return ResourceManager.GetString("SynchronizeChapters_TableFormats", resourceCulture);
            }
        }
        
        public static string SynchronizeChapters_TextStyles {
            get {
                return ResourceManager.GetString("SynchronizeChapters_TextStyles", resourceCulture);
            }
        }
        
        public static string SynchronizeChaptersTitle {
            get {
                return ResourceManager.GetString("SynchronizeChaptersTitle", resourceCulture);
            }
        }
        
        public static string SyncSymbolCommand {
            get {
                return ResourceManager.GetString("SyncSymbolCommand", resourceCulture);
            }
        }
        
        public static string TableFormat_AddColumn {
            get {
                return ResourceManager.GetString("TableFormat_AddColumn", resourceCulture);
            }
        }
        
        public static string TableFormat_AddRow {
            get {
                return ResourceManager.GetString("TableFormat_AddRow", resourceCulture);
            }
        }
        
        public static string TableFormat_ApplyFormatContextMenu {
            get {
                return ResourceManager.GetString("TableFormat_ApplyFormatContextMenu", resourceCulture);
            }
        }
        
        public static string TableFormat_ApplyFormatOverrideLocalContextMenu {
            get {
                return ResourceManager.GetString("TableFormat_ApplyFormatOverrideLocalContextMenu", resourceCulture);
            }
        }
        
        public static string TableFormat_ApplyStyleToSelection {
            get {
                return ResourceManager.GetString("TableFormat_ApplyStyleToSelection", resourceCulture);
            }
        }
        
        public static string TableFormat_CellFormats {
            get {
                return ResourceManager.GetString("TableFormat_CellFormats", resourceCulture);
            }
        }
        
        public static string TableFormat_CellText {
            get {
                return ResourceManager.GetString("TableFormat_CellText", resourceCulture);
            }
        }
        
        public static string TableFormat_CreateFormatBasedOnContextMenu {
            get {
                return ResourceManager.GetString("TableFormat_CreateFormatBasedOnContextMenu", resourceCulture);
            }
        }
        
        public static string TableFormat_DeleteColumn {
            get {
                return ResourceManager.GetString("TableFormat_DeleteColumn", resourceCulture);
            }
        }
        
        public static string TableFormat_DeleteFormatContextMenu {
            get {
                return ResourceManager.GetString("TableFormat_DeleteFormatContextMenu", resourceCulture);
            }
        }
        
        public static string TableFormat_DeleteRow {
            get {
                return ResourceManager.GetString("TableFormat_DeleteRow", resourceCulture);
            }
        }
        
        public static string TableFormat_EditFormatContextMenu {
            get {
                return ResourceManager.GetString("TableFormat_EditFormatContextMenu", resourceCulture);
            }
        }
        
        public static string TableFormat_Name {
            get {
                return ResourceManager.GetString("TableFormat_Name", resourceCulture);
            }
        }
        
        public static string TableFormat_Reset {
            get {
                return ResourceManager.GetString("TableFormat_Reset", resourceCulture);
            }
        }
        
        public static string TableFormat_ResetFormatContextMenu {
            get {
                return ResourceManager.GetString("TableFormat_ResetFormatContextMenu", resourceCulture);
            }
        }
        
        public static string TableFormat_Style {
            get {
                return ResourceManager.GetString("TableFormat_Style", resourceCulture);
            }
        }
        
        public static string TableFormat_Title {
            get {
                return ResourceManager.GetString("TableFormat_Title", resourceCulture);
            }
        }
        
        public static string TableFormat_UpdateFromSelectionContextMenu {
            get {
                return ResourceManager.GetString("TableFormat_UpdateFromSelectionContextMenu", resourceCulture);
            }
        }
        
        public static string TableFormatPage_ImportFormats {
            get {
                return ResourceManager.GetString("TableFormatPage_ImportFormats", resourceCulture);
            }
        }
        
        public static string TableFormatPage_LargePreviews {
            get {
                return ResourceManager.GetString("TableFormatPage_LargePreviews", resourceCulture);
            }
        }
        
        public static string TableFormatPage_ShowNames {
            get {
                return ResourceManager.GetString("TableFormatPage_ShowNames", resourceCulture);
            }
        }
        
        public static string TableFormatPage_SmallPreviews {
            get {
                return ResourceManager.GetString("TableFormatPage_SmallPreviews", resourceCulture);
            }
        }
        
        public static string TableFormatPageContextMenu_AddFormatFromSelection {
            get {
                return ResourceManager.GetString("TableFormatPageContextMenu_AddFormatFromSelection", resourceCulture);
            }
        }
        
        public static string TableFormatPageContextMenu_CreateNewFormat {
            get {
                return ResourceManager.GetString("TableFormatPageContextMenu_CreateNewFormat", resourceCulture);
            }
        }
        
        public static string TableFormatPageContextMenu_SaveAsDefault {
            get {
                return ResourceManager.GetString("TableFormatPageContextMenu_SaveAsDefault", resourceCulture);
            }
        }
        
        public static string TableFormatPageShortTitle {
            get {
                return ResourceManager.GetString("TableFormatPageShortTitle", resourceCulture);
            }
        }
        
        public static string TableFormatPageTitle {
            get {
                return ResourceManager.GetString("TableFormatPageTitle", resourceCulture);
            }
        }
    }
}
