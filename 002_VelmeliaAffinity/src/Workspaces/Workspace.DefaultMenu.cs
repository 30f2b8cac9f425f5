/*
 * Builds the workspace's default main-menu tree in one nested collection initializer and returns
 * it as a read-only list. Each top-level entry is a WorkspaceMenuItem whose child list can hold
 * several kinds of entry: command items identified by a command Type, separators, further
 * submenus, specialised item subclasses, and subtrees returned by helper members of Workspace such
 * as CreateTextMenu and CreateWindowMenu. No state is kept on the instance, because the whole tree
 * is rebuilt on every call. The only outside value read is Application.Current.AllowDebugMenu,
 * which decides whether a debug menu is appended after Help.
 */
using Velmelia.Affinity.Commands;
using Velmelia.Affinity.Resources;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Workspaces;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Media;

namespace Velmelia.Affinity.Workspaces
{
    public partial class Workspace : IWorkspace
    {
        /// <summary>
        /// Derived workspaces can override this to supply a different tree. The base version
        /// returns File, Edit, Document, Text, Vector, Pixel, Layer, View, Window and Help, in that
        /// order, which is ten entries, plus a debug menu as an eleventh entry when allowed. Every
        /// item written inline here is created with new on each call. Two calls therefore give two
        /// separate trees, and code that compares menus by reference should not expect to get the
        /// same instances back. Only the objects returned by the helper methods might be shared,
        /// and that depends on those helpers.
        /// </summary>
        public virtual ReadOnlyCollection<WorkspaceMenuItem> GetDefaultMenu()
        {
            // Several WorkspaceMenuItem constructor forms are used. (title, children) makes a
            // submenu. (Type) makes an entry for that command. (title, Type) sets the text
            // explicitly for a command. (title, template name, children) is used once, for the
            // layer colour tag submenu. Separators and dynamic separators are ordinary list
            // entries, so deleting an item leaves any neighbouring separator where it was. The
            // helper calls run while the initializer is evaluated, in source order, starting with
            // CreatePersonasMenu and CreateNewImageProcessMenu. If any helper throws, no menu is
            // returned. In the tag submenu, Clear gets a default-constructed SolidColorBrush,
            // while the other seven get opaque colours from Color.FromRgb.
            List<WorkspaceMenuItem> main = new List<WorkspaceMenuItem>
            {
                // File
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_File, new List<WorkspaceMenuItem>
                {
                    new WorkspaceMenuItem(typeof(ShowNewDocumentDialogWithHomeCommand)),
                    CreatePersonasMenu(),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(NewDocumentCommand)),
                    new WorkspaceMenuItem(typeof(NewDocumentFromFavouritesCommand)),
                    new WorkspaceMenuItem(typeof(NewDocumentFromLastPresetCommand)),
                    new WorkspaceMenuItem(typeof(PasteToNewDocumentCommand)),
                    CreateNewImageProcessMenu(),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(OpenDocumentCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_OpenRecent, new List<WorkspaceMenuItem>
                    {
                        new WorkspaceRecentMenuItems(),
                        new WorkspaceMenuDynamicSeparator(),
                        new WorkspaceMenuItem(typeof(ClearRecentDocumentsCommand)),
                        new WorkspaceMenuItem(typeof(MoreRecentDocumentsCommand))
                    }),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(CloseViewCommand)),
                    new WorkspaceMenuItem(typeof(CloseAllViewsCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(SaveDocumentCommand)),
                    new WorkspaceMenuItem(typeof(SaveDocumentAsCommand)),
                    new WorkspaceMenuItem(typeof(SaveDocumentAsPackageCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(SaveHistoryWithDocumentCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(OpenFolderInExplorerCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(PlaceFileCommand)),
                    new WorkspaceMenuItem(typeof(PlaceModelCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_PlacementPolicy, new List<WorkspaceMenuItem>
                    {
                        new WorkspaceMenuItem(typeof(ImagePlacementPolicyLinkedCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(TextPlacementPolicyLinkedCommand)),
                        new WorkspaceMenuItem(typeof(ImportTextPreserveStylesCommand)),
                    }),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_ImportContent, new List<WorkspaceMenuItem>
                    {
                        new WorkspaceMenuItem(typeof(ImportContentCommand)),
                        new WorkspaceMenuItem(typeof(ImportContentFromV2Command)),
                    }),
                    new WorkspaceMenuItem(typeof(ImportICCProfileCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_File_Export, new List<WorkspaceMenuItem>
                    {
                        new WorkspaceMenuItem(typeof(ExportDocumentCommand)),
                        new WorkspaceMenuItem(typeof(ExportTemplateCommand)),
                        new WorkspaceMenuItem(typeof(Export3DLutCommand)),
                    }),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(DocumentMetadataCommand)),
                    new WorkspaceMenuItem(typeof(PrintDocumentCommand)),
                    new WorkspaceMenuSeparator(),
                    new AccountMenuItemsGroup(),
                    new WorkspaceMenuDynamicSeparator(),
                    new WorkspaceMenuItem(typeof(ExitCommand)),
                }),

                // Edit
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Edit, new List<WorkspaceMenuItem>
                {
                    new DynamicWorkspaceMenuItem(typeof(UndoCommand)),
                    new DynamicWorkspaceMenuItem(typeof(RedoCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Edit_Find, new List<WorkspaceMenuItem>
                    {
                        new WorkspaceMenuItem(typeof(ShowFindAndReplacePageCommand)),
                        new WorkspaceMenuItem(typeof(FindNextCommand)),
                        new WorkspaceMenuItem(typeof(FindPreviousCommand))
                    }),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(SelectAllCommand)),
                    new WorkspaceMenuItem(typeof(DeselectCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(CutCommand)),
                    new WorkspaceMenuItem(typeof(CopyCommand)),
                    new WorkspaceMenuItem(typeof(CopyMergedCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Edit_Duplicate, new List<WorkspaceMenuItem>
                    {
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Edit_Duplicate_Layer, typeof(DuplicateObjectsIgnorePixelSelectionCommand)),
                        new WorkspaceMenuItem(typeof(DuplicateLinkedWithPhotoInterfaceCommand)),
                        new WorkspaceMenuItem(typeof(DuplicateObjectsCommand)),
                    }),
                    new WorkspaceMenuItem(typeof(DeleteObjectsCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Edit_Paste, new List<WorkspaceMenuItem>
                    {
                        new WorkspaceMenuItem(typeof(PasteCommand)),
                        new WorkspaceMenuItem(typeof(PasteSpecialCommand)),
                        new WorkspaceMenuItem(typeof(PasteStyleCommand)),
                        new WorkspaceMenuItem(typeof(PasteFXCommand)),
                        new WorkspaceMenuItem(typeof(PasteInsideCommand)),
                        new WorkspaceMenuItem(typeof(PasteWithoutFormatCommand)),
                    }),

                    new WorkspaceMenuSeparator(),

                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Defaults, new List<WorkspaceMenuItem>
                    {
                        new WorkspaceMenuItem(typeof(SynchroniseFromSelectionCommand)),
                        new WorkspaceMenuItem(typeof(SaveDefaultsCommand)),
                        new WorkspaceMenuItem(typeof(RevertDefaultsCommand)),
                        new WorkspaceMenuItem(typeof(FactoryResetDefaultsCommand)),
                    }),
                    new WorkspaceMenuItem(typeof(CreateStyleCommand)),
                    new WorkspaceMenuSeparator(),

                    new WorkspaceMenuItem(typeof(PreferencesCommand)),
                }),

                // Document
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Document, new List<WorkspaceMenuItem>
                {
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Document_Pages, new List<WorkspaceMenuItem>
                    {
                        new WorkspaceMenuItem(typeof(ToggleMasterSpreadCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(AddPageCommand)),
                        new WorkspaceMenuSeparator(),
                        new DynamicWorkspaceMenuItem(typeof(AddPagesCommand)),
                        new DynamicWorkspaceMenuItem(typeof(DeletePagesCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(AddPagesFromFileCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceConvertToSpreadsMenuItem(),
                        new WorkspaceMenuDynamicSeparator(),
                        new DynamicWorkspaceMenuItem(typeof(FirstSpreadCommand)),
                        new DynamicWorkspaceMenuItem(typeof(PreviousSpreadCommand)),
                        new DynamicWorkspaceMenuItem(typeof(NextSpreadCommand)),
                        new DynamicWorkspaceMenuItem(typeof(LastSpreadCommand)),
                        new DynamicWorkspaceMenuItem(typeof(GotoPageCommand)),
                        new DynamicWorkspaceMenuItem(typeof(PreviouslyViewedSpreadCommand)),
                    }),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Document_Setup, new List<WorkspaceMenuItem>
                    {
                        new WorkspaceMenuItem(typeof(DocumentSetupCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(ConvertICCProfileCommand)),
                        new WorkspaceMenuItem(typeof(AssignICCProfileCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Document_Resize, new List<WorkspaceMenuItem>()
                        {
                            new WorkspaceMenuItem(typeof(ResizeDocumentCommand)),
                            new WorkspaceMenuItem(typeof(ResizeCanvasCommand)),
                            new WorkspaceWelvilorAIMenuItem(typeof(SuperResolveDocumentCommand)),
                            new WorkspaceMenuItem(typeof(ResizePixelArtDocumentCommand))
                        }),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(TransparentBackgroundCommand)),
                    }),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(ClipCanvasCommand)),
                    new WorkspaceMenuItem(typeof(UnclipCanvasCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(RotateCanvasClockwiseCommand)),
                    new WorkspaceMenuItem(typeof(RotateCanvasAnticlockwiseCommand)),
                    new WorkspaceMenuItem(typeof(FlipCanvasHorizontalCommand)),
                    new WorkspaceMenuItem(typeof(FlipCanvasVerticalCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(AddDocumentSnapshotCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Document_RestoreSnapshot, new List<WorkspaceMenuItem>
                    {
                        new WorkspaceRestoreSnapshotMenuItems()
                    }),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(ShowResourceManagerCommand)),
                    new WorkspaceMenuItem(typeof(ShowSectionManagerCommand)),
                    new WorkspaceMenuItem(typeof(ShowFontManagerCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(FlattenCommand)),
                }),

                // Text
                CreateTextMenu(),

                // Vector
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Vector, new List<WorkspaceMenuItem>
                {
                    new WorkspaceMenuItem(typeof(NewVectorLayerCommand)),
                    new WorkspaceMenuItem(typeof(CreateSymbolCommand)),
                    new WorkspaceMenuItem(typeof(PromoteGroupToLayerCommand)),
                    new WorkspaceMenuItem(typeof(ConvertToCurvesCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(ConvertObjectToArtboardCommand)),
                    new WorkspaceMenuItem(typeof(ConvertArtboardToObjectCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Geometry, new List<WorkspaceMenuItem>
                    {
                        new WorkspaceMenuItem(typeof(AddCommand)),
                        new WorkspaceMenuItem(typeof(SubtractCommand)),
                        new WorkspaceMenuItem(typeof(IntersectCommand)),
                        new WorkspaceMenuItem(typeof(CombineCommand)),
                        new WorkspaceMenuItem(typeof(DivideCommand)),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Geometry_Destructive, new List<WorkspaceMenuItem>
                        {
                            new WorkspaceMenuItem(typeof(DestructiveAddCommand)),
                            new WorkspaceMenuItem(typeof(DestructiveSubtractCommand)),
                            new WorkspaceMenuItem(typeof(DestructiveIntersectCommand)),
                            new WorkspaceMenuItem(typeof(DestructiveCombineCommand)),
                        }),
                    }),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Vector_NewWarpGroup, new List<WorkspaceMenuItem>
                    {
                        new WorkspaceMenuItem(typeof(DeformMeshCommand)),
                        new WorkspaceMenuItem(typeof(DeformQuadCommand)),
                        new WorkspaceMenuItem(typeof(DeformFalsePerspectiveCommand)),
                        new WorkspaceMenuItem(typeof(DeformVerticalArcCommand)),
                        new WorkspaceMenuItem(typeof(DeformHorizontalArcCommand)),
                        new WorkspaceMenuItem(typeof(DeformVerticalBendCommand)),
                        new WorkspaceMenuItem(typeof(DeformHorizontalBendCommand)),
                        new WorkspaceMenuItem(typeof(DeformFishEyeCommand)),
                        new WorkspaceMenuItem(typeof(DeformTwistCommand)),
                        new WorkspaceMenuItem(typeof(DeformArchCommand)),
                        new WorkspaceMenuItem(typeof(DeformUpperArcCommand)),
                        new WorkspaceMenuItem(typeof(DeformLowerArcCommand)),
                        new WorkspaceMenuItem(typeof(DeformBulgeCommand)),
                        new WorkspaceMenuItem(typeof(DeformFlagCommand)),
                        new WorkspaceMenuItem(typeof(DeformRiseCommand)),
                    }),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(CreateCompoundCommand)),
                    new WorkspaceMenuItem(typeof(ReleaseCompoundCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(JoinCurvesCommand)),
                    new WorkspaceMenuItem(typeof(MergeCurvesCommand)),
                    new WorkspaceMenuItem(typeof(SeparateCurvesCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(AddVectoriseFilterCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(ExpandStrokeCommand)),
                    new WorkspaceMenuItem(typeof(FillHolesCommand)),
                    new WorkspaceMenuItem(typeof(RemoveInnerCurvesCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Fill_Mode, new List<WorkspaceMenuItem>
                    {
                        new WorkspaceMenuItem(typeof(SetAlternateFillModeCommand)),
                        new WorkspaceMenuItem(typeof(SetWindingFillModeCommand)),
                    }),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(KeyCutCurvesCommand)),
                }),

                // Pixel
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Pixel, new List<WorkspaceMenuItem>
                {
                    CreateFiltersMenu(),
                    new WorkspaceMenuSeparator(),

                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Pixel_PixelSelection, new List<WorkspaceMenuItem>
                    {
                        new WorkspaceMenuItem(typeof(SelectAllPixelsCommand)),
                        new WorkspaceMenuItem(typeof(DeselectPixelsCommand)),
                        new WorkspaceMenuItem(typeof(ReselectPixelsCommand)),
                        new WorkspaceMenuItem(typeof(InvertPixelSelectionCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(CreatePixelSelectionFromObjectCommand)),
                        new WorkspaceMenuItem(typeof(CreatePixelSelectionFromObjectIntensityCommand)),
                        new WorkspaceMenuItem(typeof(CreatePixelSelectionFromObjectAndDeleteCommand)),
                        new WorkspaceWelvilorAIMenuItem(typeof(SelectSubjectWithRemoveBGCommand)),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DetectedObjects, new List<WorkspaceMenuItem>
                            {
                                new WorkspaceDetectedObjectsMenuItems()
                            }),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DetectedRegions, new List<WorkspaceMenuItem>
                            {
                                new WorkspaceDetectedRegionsMenuItems()
                            }),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_SaveSelection, new List<WorkspaceMenuItem>
                        {
                            new WorkspaceMenuItem(typeof(SavePixelSelectionAsSpareChannelCommand)),
                            new WorkspaceMenuItem(typeof(SavePixelSelectionAsFileCommand)),
                        }),
                        new WorkspaceMenuItem(typeof(LoadPixelSelectionFromFileCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_ColourRange, new List<WorkspaceMenuItem>
                        {
                            new WorkspaceMenuItem(typeof(SelectRedsCommand)),
                            new WorkspaceMenuItem(typeof(SelectGreensCommand)),
                            new WorkspaceMenuItem(typeof(SelectBluesCommand)),
                        }),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_TonalRange, new List<WorkspaceMenuItem>
                        {
                            new WorkspaceMenuItem(typeof(SelectMidtonesCommand)),
                            new WorkspaceMenuItem(typeof(SelectShadowsCommand)),
                            new WorkspaceMenuItem(typeof(SelectHighlightsCommand)),
                        }),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_AlphaRange, new List<WorkspaceMenuItem>
                        {
                            new WorkspaceMenuItem(typeof(SelectFullyTransparentPixelsCommand)),
                            new WorkspaceMenuItem(typeof(SelectPartiallyTransparentPixelsCommand)),
                            new WorkspaceMenuItem(typeof(SelectOpaquePixelsCommand)),
                        }),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_SelectSampledColour, typeof(SetRasterNodeToolColourCommand)),
                        new WorkspaceWelvilorAIMenuItem(StringTable.Workspace_MenuItem_SelectSampledDepth, typeof(SetRasterNodeToolDepthCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_GrowShrink, typeof(SetGrowShrinkSelectionToolCommand)),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Feather, typeof(SetFeatherSelectionToolCommand)),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Smooth, typeof(SetSmoothSelectionToolCommand)),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Refine, typeof(SetRefineSelectionToolCommand)),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Outline, typeof(SetOutlineSelectionToolCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(EditSelectionAsLayerCommand)),
                    }),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_NewRasterLayer, typeof(NewPixelLayerCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Layer_NewMask, new List<WorkspaceMenuItem>
                    {
                        new WorkspaceMenuItem(typeof(NewMaskPixelLayerCommand)),
                        new WorkspaceMenuItem(typeof(NewEmptyMaskPixelLayerCommand)),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_LiveMask, new List<WorkspaceMenuItem>
                        {
                            new WorkspaceMenuItem(typeof(NewIntensityRangeMaskPixelLayerCommand)),
                            new WorkspaceMenuItem(typeof(NewHueRangeMaskPixelLayerCommand)),
                            new WorkspaceMenuItem(typeof(NewBandpassMaskPixelLayerCommand)),
                        }),
                        new WorkspaceMenuItem(typeof(NewCompoundMaskPixelLayerCommand)),
                    }),

                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_NewAdjustmentLayer, new List<WorkspaceMenuItem>
                    {
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_ExposureAdjustment, typeof(AddExposureAdjustmentLayerCommand)),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_LevelsAdjustment, typeof(AddLevelsAdjustmentLayerCommand)),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_WhiteBalanceAdjustment, typeof(AddWhiteBalanceAdjustmentLayerCommand)),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_BrightnessContrastAdjustment, typeof(AddBrightnessContrastAdjustmentLayerCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_CurvesAdjustment, typeof(AddCurvesAdjustmentLayerCommand)),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_SaturationHueCurvesAdjustment, typeof(AddSaturationHueCurvesAdjustmentLayerCommand)),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_ChannelMixerAdjustment, typeof(AddChannelMixerAdjustmentLayerCommand)),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_SelectiveColourAdjustment, typeof(AddSelectiveColourAdjustmentLayerCommand)),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_ColourBalanceAdjustment, typeof(AddColourBalanceAdjustmentLayerCommand)),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_GradientMapAdjustment, typeof(AddGradientMapAdjustmentLayerCommand)),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_BlackWhiteAdjustment, typeof(AddBlackAndWhiteAdjustmentLayerCommand)),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_HSLAdjustment, typeof(AddHSLAdjustmentLayerCommand)),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_RecolourAdjustment, typeof(AddRecolourAdjustmentLayerCommand)),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_PosteriseAdjustment, typeof(AddPosteriseAdjustmentLayerCommand)),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_VibranceAdjustment, typeof(AddVibranceAdjustmentLayerCommand)),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_SoftProofAdjustment, typeof(AddSoftProofAdjustmentLayerCommand)),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_3DLUTAdjustment, typeof(AddLUT3DAdjustmentLayerCommand)),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_LensFilterAdjustment, typeof(AddLensFilterAdjustmentLayerCommand)),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_SplitToningAdjustment, typeof(AddSplitToningAdjustmentLayerCommand)),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_OCIOAdjustment, typeof(AddOCIOAdjustmentLayerCommand)),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_NormalsAdjustment, typeof(AddNormalsAdjustmentLayerCommand)),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_ToneCompressionAdjustment, typeof(AddToneCompressionAdjustmentLayerCommand)),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_ToneStretchAdjustment, typeof(AddToneStretchAdjustmentLayerCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_InvertAdjustment, typeof(AddInvertAdjustmentLayerCommand)),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_ThresholdAdjustment, typeof(AddThresholdAdjustmentLayerCommand)),
                    }),

                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_LiveFilters, new List<WorkspaceMenuItem>
                    {
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Blur, new List<WorkspaceMenuItem>
                        {
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_GaussianBlurLiveFilter, typeof(AddGaussianLiveFilterCommand)),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DiffuseGlowLiveFilter, typeof(AddDiffuseGlowLiveFilterCommand)),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_BloomLiveFilter, typeof(AddBloomLiveFilterCommand)),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_BoxBlurLiveFilter, typeof(AddBoxLiveFilterCommand)),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_MotionBlurLiveFilter, typeof(AddMotionBlurLiveFilterCommand)),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_RadialBlurLiveFilter, typeof(AddRadialBlurLiveFilterCommand)),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_LensBlurLiveFilter, typeof(AddLensBlurLiveFilterCommand)),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DepthOfFieldLiveFilter, typeof(AddDepthOfFieldLiveFilterCommand)),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_FieldBlurLiveFilter, typeof(AddFieldBlurLiveFilterCommand)),
                            new WorkspaceMenuSeparator(),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_MaximumLiveFilter, typeof(AddMaximumLiveFilterCommand)),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_MinimumLiveFilter, typeof(AddMinimumLiveFilterCommand)),
                            new WorkspaceMenuSeparator(),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_MedianBlurLiveFilter, typeof(AddMedianLiveFilterCommand)),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_BilateralBlurLiveFilter, typeof(AddBilateralLiveFilterCommand)),
                        }),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Sharpen, new List<WorkspaceMenuItem>
                        {
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_UnsharpMaskLiveFilter, typeof(AddUnsharpMaskLiveFilterCommand)),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_ClarityLiveFilter, typeof(AddNewClarityLiveFilterCommand)),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_TextureLiveFilter, typeof(AddTextureLiveFilterCommand)),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_HighPassLiveFilter, typeof(AddHighPassLiveFilterCommand)),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_MultiBandSharpenLiveFilter, typeof(AddMultiBandSharpenLiveFilterCommand)),
                        }),
                        CreateDistortMenuItem(),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Noise, new List<WorkspaceMenuItem>
                        {
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DenoiseLiveFilter, typeof(AddNoiseReductionLiveFilterCommand)),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_WaveletDenoiseLiveFilter, typeof(AddWaveletDenoiseLiveFilterCommand)),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_AddNoiseLiveFilter, typeof(AddNoiseLiveFilterCommand)),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DiffuseLiveFilter, typeof(AddDiffuseLiveFilterCommand)),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DustAndScratchesLiveFilter, typeof(AddDustAndScratchLiveFilterCommand)),
                        }),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Lighting, new List<WorkspaceMenuItem>
                        {
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_LightingLiveFilter, typeof(AddLightingLiveFilterCommand)),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_ShadowsHighlightsLiveFilter, typeof(AddNewShadowsHighlightsLiveFilterCommand)),
                        }),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Colours, new List<WorkspaceMenuItem>
                        {
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_VignetteLiveFilter, typeof(AddVignetteLiveFilterCommand)),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DefringeLiveFilter, typeof(AddDefringeLiveFilterCommand)),
                            new WorkspaceMenuSeparator(),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_HalftoneLiveFilter, typeof(AddHalftoneLiveFilterCommand)),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_VoronoiLiveFilter, typeof(AddVoronoiLiveFilterCommand)),
                            new WorkspaceMenuSeparator(),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_ProceduralTextureLiveFilter, typeof(AddProceduralTextureLiveFilterCommand)),
                        }),
                    }),

                    new WorkspaceMenuItem(typeof(NewFillPixelLayerCommand)),
                    new WorkspaceMenuItem(typeof(NewPatternPixelLayerCommand)),
                    new WorkspaceMenuItem(typeof(NewPatternPixelLayerFromSelectionCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(InvertPixelsCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Merge, new List<WorkspaceMenuItem>
                    {
                            new WorkspaceMenuItem(typeof(MergeDownCommand)),
                            new WorkspaceMenuItem(typeof(MergeSelectedCommand)),
                            new WorkspaceMenuItem(typeof(MergeVisibleCommand)),
                    }),
                    new WorkspaceMenuItem(typeof(RefineMaskCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(StackGroupNodesCommand)),
                    new WorkspaceMenuItem(typeof(ToneBlendGroupCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_LiveProjection, new List<WorkspaceMenuItem>
                    {
                        new WorkspaceMenuItem(typeof(RemoveLiveProjectionCommand)),
                        new WorkspaceMenuItem(typeof(EditLiveProjectionCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(LiveEquirectangularProjectionCommand)),
                        new WorkspaceMenuItem(typeof(LivePerspectiveProjectionCommand)),
                    }),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Rasterise, new List<WorkspaceMenuItem>
                    {
                        new WorkspaceMenuItem(typeof(RasteriseAndTrimCommand)),
                        new WorkspaceMenuItem(typeof(RasteriseCommand)),
                        new WorkspaceMenuItem(typeof(RasteriseToMaskCommand)),
                    }),
                    new WorkspaceMenuItem(typeof(InpaintCommand)),
                    new WorkspaceWelvilorAIMenuItem(typeof(RemoveBackgroundCommand)),
                }),

                // Layer
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Layer, new List<WorkspaceMenuItem>
                {
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Select, new List<WorkspaceMenuItem>
                    {
                        new WorkspaceMenuItem(typeof(SelectNextLayerCommand)),
                        new WorkspaceMenuItem(typeof(SelectPreviousLayerCommand)),
                        new WorkspaceMenuItem(typeof(SelectParentLayerCommand)),
                        new WorkspaceMenuItem(typeof(SelectTopLayerCommand)),
                        new WorkspaceMenuItem(typeof(SelectBottomLayerCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(SelectAllLayersCommand)),
                        new WorkspaceMenuItem(typeof(SelectAllOnCurrentLayerCommand)),
                        new WorkspaceMenuItem(typeof(DeselectLayersCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(CycleSelectionBoxCommand)),
                        new WorkspaceMenuItem(typeof(SetSelectionBoxCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_SelectSame, new List<WorkspaceMenuItem>
                        {
                            new WorkspaceMenuItem(typeof(SelectSameFillColourCommand)),
                            new WorkspaceMenuItem(typeof(SelectSameStrokeColourCommand)),
                            new WorkspaceMenuItem(typeof(SelectSameFillAndStrokeColourCommand)),
                            new WorkspaceMenuSeparator(),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_SelectSame_StrokeWeight, new List<WorkspaceMenuItem>
                            {
                                new WorkspaceMenuItem(typeof(SelectSameStrokeWeightLessCommand)),
                                new WorkspaceMenuItem(typeof(SelectSameStrokeWeightLessOrEqualCommand)),
                                new WorkspaceMenuItem(typeof(SelectSameStrokeWeightEqualCommand)),
                                new WorkspaceMenuItem(typeof(SelectSameStrokeWeightGreaterCommand)),
                                new WorkspaceMenuItem(typeof(SelectSameStrokeWeightGreaterOrEqualCommand)),
                            }),
                            new WorkspaceMenuItem(typeof(SelectSameTransparencyCommand)),
                            new WorkspaceMenuItem(typeof(SelectSameBlendModeCommand)),
                            new WorkspaceMenuItem(typeof(SelectSameShapeCommand)),
                            new WorkspaceMenuSeparator(),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_SelectSame_Width, new List<WorkspaceMenuItem>
                            {
                                new WorkspaceMenuItem(typeof(SelectSameWidthLessCommand)),
                                new WorkspaceMenuItem(typeof(SelectSameWidthLessOrEqualCommand)),
                                new WorkspaceMenuItem(typeof(SelectSameWidthCommand)),
                                new WorkspaceMenuItem(typeof(SelectSameWidthGreaterCommand)),
                                new WorkspaceMenuItem(typeof(SelectSameWidthGreaterOrEqualCommand)),
                            }),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_SelectSame_Height, new List<WorkspaceMenuItem>
                            {
                                new WorkspaceMenuItem(typeof(SelectSameHeightLessCommand)),
                                new WorkspaceMenuItem(typeof(SelectSameHeightLessOrEqualCommand)),
                                new WorkspaceMenuItem(typeof(SelectSameHeightCommand)),
                                new WorkspaceMenuItem(typeof(SelectSameHeightGreaterCommand)),
                                new WorkspaceMenuItem(typeof(SelectSameHeightGreaterOrEqualCommand)),
                            }),
                            new WorkspaceMenuItem(typeof(SelectSameRotationCommand)),
                            new WorkspaceMenuSeparator(),
                            new WorkspaceMenuItem(typeof(SelectSameNameCommand)),
                            new WorkspaceMenuItem(typeof(SelectSameTagColourCommand)),
                            new WorkspaceMenuSeparator(),
                            new WorkspaceMenuItem(typeof(SelectSameHiddenObjectsCommand)),
                        }),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_SelectObject, new List<WorkspaceMenuItem>
                        {
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_SelectObject_New, new List<WorkspaceMenuItem>
                            {
                                new WorkspaceMenuItem(typeof(SelectObjectArtTextCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectFrameTextCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectPathTextCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectTableTextNodesCommand)),
                                new WorkspaceMenuSeparator(),
                                new WorkspaceMenuItem(typeof(SelectObjectCurvesCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectOpenCurvesCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectClosedCurvesCommand)),
                                new WorkspaceMenuSeparator(),
                                new WorkspaceMenuItem(typeof(SelectObjectShapesCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectArtboardsCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectPictureFramesCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectMergeNodesCommand)),
                                new WorkspaceMenuSeparator(),
                                new WorkspaceMenuItem(typeof(SelectObjectFilledCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectUnfilledCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectStrokedCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectUnstrokedCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectDashedCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectUndashedCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectConstrainedCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectTransparentCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectOpaqueCommand)),
                                new WorkspaceMenuSeparator(),
                                new WorkspaceMenuItem(typeof(SelectObjectImagesCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectPixelLayersCommand)),
                                new WorkspaceMenuSeparator(),
                                new WorkspaceMenuItem(typeof(SelectObjectGroupsCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectVectorLayersCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectEmbeddedDocumentsCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectSymbolsCommand))
                            }),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_SelectObject_Add, new List<WorkspaceMenuItem>
                            {
                                new WorkspaceMenuItem(typeof(SelectObjectArtTextAddCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectFrameTextAddCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectPathTextAddCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectTableTextNodesAddCommand)),
                                new WorkspaceMenuSeparator(),
                                new WorkspaceMenuItem(typeof(SelectObjectCurvesAddCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectOpenCurvesAddCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectClosedCurvesAddCommand)),
                                new WorkspaceMenuSeparator(),
                                new WorkspaceMenuItem(typeof(SelectObjectShapesAddCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectArtboardsAddCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectPictureFramesAddCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectMergeNodesAddCommand)),
                                new WorkspaceMenuSeparator(),
                                new WorkspaceMenuItem(typeof(SelectObjectFilledAddCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectUnfilledAddCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectStrokedAddCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectUnstrokedAddCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectDashedAddCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectUndashedAddCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectConstrainedAddCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectTransparentAddCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectOpaqueAddCommand)),
                                new WorkspaceMenuSeparator(),
                                new WorkspaceMenuItem(typeof(SelectObjectImagesAddCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectPixelLayersAddCommand)),
                                new WorkspaceMenuSeparator(),
                                new WorkspaceMenuItem(typeof(SelectObjectGroupsAddCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectVectorLayersAddCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectEmbeddedDocumentsAddCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectSymbolsAddCommand)),
                            }),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_SelectObject_Remove, new List<WorkspaceMenuItem>
                            {
                                new WorkspaceMenuItem(typeof(SelectObjectArtTextRemoveCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectFrameTextRemoveCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectPathTextRemoveCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectTableTextNodesRemoveCommand)),
                                new WorkspaceMenuSeparator(),
                                new WorkspaceMenuItem(typeof(SelectObjectCurvesRemoveCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectOpenCurvesRemoveCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectClosedCurvesRemoveCommand)),
                                new WorkspaceMenuSeparator(),
                                new WorkspaceMenuItem(typeof(SelectObjectShapesRemoveCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectArtboardsRemoveCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectPictureFramesRemoveCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectMergeNodesRemoveCommand)),
                                new WorkspaceMenuSeparator(),
                                new WorkspaceMenuItem(typeof(SelectObjectFilledRemoveCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectUnfilledRemoveCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectStrokedRemoveCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectUnstrokedRemoveCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectDashedRemoveCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectUndashedRemoveCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectConstrainedRemoveCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectTransparentRemoveCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectOpaqueRemoveCommand)),
                                new WorkspaceMenuSeparator(),
                                new WorkspaceMenuItem(typeof(SelectObjectImagesRemoveCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectPixelLayersRemoveCommand)),
                                new WorkspaceMenuSeparator(),
                                new WorkspaceMenuItem(typeof(SelectObjectGroupsRemoveCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectVectorLayersRemoveCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectEmbeddedDocumentsRemoveCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectSymbolsRemoveCommand))
                            }),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_SelectObject_SubSelect, new List<WorkspaceMenuItem>
                            {
                                new WorkspaceMenuItem(typeof(SelectObjectArtTextSubSelectCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectFrameTextSubSelectCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectPathTextSubSelectCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectTableTextNodesSubSelectCommand)),
                                new WorkspaceMenuSeparator(),
                                new WorkspaceMenuItem(typeof(SelectObjectCurvesSubSelectCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectOpenCurvesSubSelectCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectClosedCurvesSubSelectCommand)),
                                new WorkspaceMenuSeparator(),
                                new WorkspaceMenuItem(typeof(SelectObjectShapesSubSelectCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectArtboardsSubSelectCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectPictureFramesSubSelectCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectMergeNodesSubSelectCommand)),
                                new WorkspaceMenuSeparator(),
                                new WorkspaceMenuItem(typeof(SelectObjectFilledSubSelectCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectUnfilledSubSelectCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectStrokedSubSelectCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectUnstrokedSubSelectCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectDashedSubSelectCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectUndashedSubSelectCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectConstrainedSubSelectCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectTransparentSubSelectCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectOpaqueSubSelectCommand)),
                                new WorkspaceMenuSeparator(),
                                new WorkspaceMenuItem(typeof(SelectObjectImagesSubSelectCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectPixelLayersSubSelectCommand)),
                                new WorkspaceMenuSeparator(),
                                new WorkspaceMenuItem(typeof(SelectObjectGroupsSubSelectCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectVectorLayersSubSelectCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectEmbeddedDocumentsSubSelectCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectSymbolsSubSelectCommand))
                            }),
                            new WorkspaceMenuSeparator(),
                            new WorkspaceMenuItem(typeof(SelectObjectHiddenObjectsCommand))
                        })
                    }),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(ShowLayerEffectsDialogCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Convert, new List<WorkspaceMenuItem>
                    {
                        new ConvertToTextFrameMenuItem(),
                        new WorkspaceMenuItem(typeof(ConvertToTextPathCommand)),
                        new WorkspaceMenuItem(typeof(ConvertToPictureFrameCommand)),
                        new WorkspaceMenuItem(typeof(ConvertToImageNodeCommand)),
                        new ConvertToArtTextMenuItem(),
                        new WorkspaceWelvilorAIMenuItem(typeof(LayerToModelCommand)),
                        new WorkspaceWelvilorAIMenuItem(typeof(ExplodeLayerCommand))
                    }),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Arrange, new List<WorkspaceMenuItem>()
                    {
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Arrange_Move, new List<WorkspaceMenuItem>
                        {
                            new WorkspaceMenuItem(typeof(MoveToFrontCommand)),
                            new WorkspaceMenuItem(typeof(ForwardOneCommand)),
                            new WorkspaceMenuItem(typeof(BackOneCommand)),
                            new WorkspaceMenuItem(typeof(MoveToBackCommand)),
                            new WorkspaceMenuSeparator(),
                            new WorkspaceMenuItem(typeof(MoveInsideCommand)),
                            new WorkspaceMenuItem(typeof(MoveOutsideCommand)),
                        }),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Arrange_Align, new List<WorkspaceMenuItem>
                        {
                            new WorkspaceMenuItem(typeof(AlignLeftCommand)),
                            new WorkspaceMenuItem(typeof(AlignCentreCommand)),
                            new WorkspaceMenuItem(typeof(AlignRightCommand)),
                            new WorkspaceMenuSeparator(),
                            new WorkspaceMenuItem(typeof(AlignTopCommand)),
                            new WorkspaceMenuItem(typeof(AlignMiddleCommand)),
                            new WorkspaceMenuItem(typeof(AlignBottomCommand)),
                            new WorkspaceMenuSeparator(),
                            new WorkspaceMenuItem(typeof(SpaceHorizontallyCommand)),
                            new WorkspaceMenuItem(typeof(SpaceVerticallyCommand)),
                            new WorkspaceMenuSeparator(),
                            new WorkspaceMenuItem(typeof(DistributeHorizontallyCommand)),
                            new WorkspaceMenuItem(typeof(DistributeVerticallyCommand)),
                            new WorkspaceMenuSeparator(),
                            new WorkspaceMenuItem(typeof(AlignLayersByStarsCommand))
                        }),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Arrange_Insert, new List<WorkspaceMenuItem>()
                        {
                            new WorkspaceMenuItem(typeof(InsertTargetDefaultCommand)),
                            new WorkspaceMenuItem(typeof(InsertTargetBehindCommand)),
                            new WorkspaceMenuItem(typeof(InsertTargetTopCommand)),
                            new WorkspaceMenuItem(typeof(InsertTargetInsideCommand)),
                        }),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(FlipHorizontalCommand)),
                        new WorkspaceMenuItem(typeof(FlipVerticalCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(RotateClockwiseCommand)),
                        new WorkspaceMenuItem(typeof(RotateAnticlockwiseCommand)),
                    }),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(RenameLayerCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(MaskToBelowCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(GroupNodesCommand)),
                    new WorkspaceMenuItem(typeof(UngroupNodesCommand)),
                    new WorkspaceMenuItem(typeof(UngroupAllNodesCommand)),
                    new WorkspaceMenuItem(typeof(NewGroupLayerCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(LockCommand)),
                    new WorkspaceMenuItem(typeof(UnlockCommand)),
                    new WorkspaceMenuItem(typeof(UnlockAllCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_MasterPage, new List<WorkspaceMenuItem>()
                    {
                        new WorkspaceMenuItem(typeof(EditMasterDetachedCommand)),
                        new WorkspaceMenuItem(typeof(EditMasterLinkedCommand)),
                        new WorkspaceMenuItem(typeof(EditMasterAutoCommand)),
                    }),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Hide, new List<WorkspaceMenuItem>
                    {
                        new WorkspaceMenuItem(typeof(HideCommand)),
                        new WorkspaceMenuItem(typeof(HideOthersCommand)),
                    }),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Show, new List<WorkspaceMenuItem>
                    {
                        new WorkspaceMenuItem(typeof(ShowCommand)),
                        new WorkspaceMenuItem(typeof(ShowAllCommand)),
                        new WorkspaceMenuItem(typeof(ShowOthersCommand)),
                    }),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(FindInLayerPanelCommand)),
                    new WorkspaceMenuItem(typeof(CollapseAllInLayerPanelCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Resources, new List<WorkspaceMenuItem>
                    {
                        new WorkspaceMenuItem(typeof(SetPDFPassthroughCommand)),
                        new WorkspaceMenuItem(typeof(SetPDFInterpretCommand)),
                    }),
                    new AddCaptionMenuItem(),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(FloatWithTextCommand)),
                    new WorkspaceMenuItem(typeof(InlineInTextCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Layer_NewLayer, new List<WorkspaceMenuItem> {
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_NewLayerFromSnapshot, new List<WorkspaceMenuItem> {
                            new WorkspaceLayerFromSnapshotMenuItem()
                        })
                    }),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_LayerColourTag, "TagLayerMenuItemHeaderTemplate", new List<WorkspaceMenuItem>
                    {
                        new WorkspaceTagMenuItem(typeof(LayerTagColourCommandClear), new SolidColorBrush()),
                        new WorkspaceTagMenuItem(typeof(LayerTagColourCommandRed), new SolidColorBrush(Color.FromRgb(255, 79, 68))),
                        new WorkspaceTagMenuItem(typeof(LayerTagColourCommandOrange), new SolidColorBrush(Color.FromRgb(255, 170, 32))),
                        new WorkspaceTagMenuItem(typeof(LayerTagColourCommandYellow), new SolidColorBrush(Color.FromRgb(255, 225, 32))),
                        new WorkspaceTagMenuItem(typeof(LayerTagColourCommandGreen), new SolidColorBrush(Color.FromRgb(61, 224, 86))),
                        new WorkspaceTagMenuItem(typeof(LayerTagColourCommandBlue), new SolidColorBrush(Color.FromRgb(17, 142, 255))),
                        new WorkspaceTagMenuItem(typeof(LayerTagColourCommandPurple), new SolidColorBrush(Color.FromRgb(203, 100, 255))),
                        new WorkspaceTagMenuItem(typeof(LayerTagColourCommandGrey), new SolidColorBrush(Color.FromRgb(162, 162, 162))),
                    }),
                }),

                // View
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_View, new List<WorkspaceMenuItem>
                {
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Zoom, new List<WorkspaceMenuItem>
                    {
                        new WorkspaceMenuItem(typeof(ZoomInCommand)),
                        new WorkspaceMenuItem(typeof(ZoomOutCommand)),
                        new WorkspaceMenuItem(typeof(ZoomToFitCommand)),
                        new WorkspaceMenuItem(typeof(ZoomToWidthCommand)),
                        new WorkspaceMenuItem(typeof(ZoomToSelectionCommand)),
                        new WorkspaceMenuItem(typeof(ZoomToDocumentCommand)),
                        new WorkspaceMenuItem(typeof(ZoomTo100Command)),
                        new WorkspaceMenuItem(typeof(ZoomTo200Command)),
                        new WorkspaceMenuItem(typeof(ZoomTo400Command)),
                        new WorkspaceMenuItem(typeof(ZoomTo800Command)),
                        new WorkspaceMenuItem(typeof(ZoomToActualSizeCommand)),
                        new WorkspaceMenuItem(typeof(ZoomToPixelSizeCommand)),
                    }),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Rotate, new List<WorkspaceMenuItem>
                    {
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_RotateLeft, typeof(RotateLeftCommand)),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_RotateRight, typeof(RotateRightCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(ResetRotationCommand)),
                    }),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_View_Mode, new List<WorkspaceMenuItem>
                    {
                        new WorkspaceMenuItem(typeof(PixelViewModeCommand)),
                        new WorkspaceMenuItem(typeof(Pixel2xViewModeCommand)),
                        new WorkspaceMenuItem(typeof(NormalViewModeCommand)),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_View_Mode_Wireframe, new List<WorkspaceMenuItem>
                        {
                            new WorkspaceMenuItem(typeof(AutoWireframeViewModeCommand)),
                            new WorkspaceMenuSeparator(),
                            new WorkspaceMenuItem(typeof(FilledViewModeCommand)),
                            new WorkspaceMenuItem(typeof(OutlineViewModeCommand))
                        }),
                        new WorkspaceMenuItem(typeof(CADViewModeCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(GreyscaleViewModeCommand)),
                        new WorkspaceMenuItem(typeof(FXViewModeCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(SingleViewModeCommand)),
                        new WorkspaceMenuItem(typeof(SplitViewModeCommand)),
                    }),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Views_Show, new List<WorkspaceMenuItem>
                    {
                        new WorkspaceMenuItem(typeof(ToggleMarginsCommand)),
                        new WorkspaceMenuItem(typeof(ToggleBleedCommand)),
                        new WorkspaceMenuItem(typeof(ToggleGuidesCommand)),
                        new WorkspaceMenuItem(typeof(ToggleColumnGuidesCommand)),
                        new WorkspaceMenuItem(typeof(ToggleShowTextFlowCommand)),
                        new WorkspaceMenuItem(typeof(ShowWordCountCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(ToggleGridCommand)),
                        new WorkspaceMenuItem(typeof(ToggleBaselineGridCommand)),
                        new WorkspaceMenuItem(typeof(TogglePixelGridCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(TogglePixelSelectionCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(ToggleRulersCommand)),
                        new WorkspaceMenuItem(typeof(ToggleToolRulerCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(ToggleShowSlicesCommand)),
                        new WorkspaceMenuItem(typeof(ToggleShowPageEdgesInPreviewCommand)),
                    }),
                    CreateToggleHideAllGuidesCommand(),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(ClipToCanvasCommand)),
                    new WorkspaceMenuItem(typeof(ToggleLockGuidesCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(ShowSnappingManagerCommand)),
                    new WorkspaceMenuItem(typeof(ShowGuidesManagerCommand)),
                    new WorkspaceMenuItem(typeof(ShowGridAndAxisManagerCommand)),
                    new WorkspaceMenuItem(typeof(ShowBaselineGridManagerCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(NewViewCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Views, new List<WorkspaceMenuItem>
                    {
                        new WorkspaceViewsMenuItem(),
                    }),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(PreviousViewPointCommand)),
                    new WorkspaceMenuItem(typeof(NextViewPointCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_View_TopToolbar, new List<WorkspaceMenuItem>
                        {
                            new WorkspaceMenuItem(typeof(ShowToolbarCommand)),
                            new WorkspaceMenuItem(typeof(CustomiseToolbarCommand)),
                        }),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_View_ContextToolbar, new List<WorkspaceMenuItem>
                        {
                            new WorkspaceMenuItem(typeof(DockContextToolsCommand)),
                            new WorkspaceMenuItem(typeof(ShowContextToolsCommand)),
                        }),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_View_Tools, new List<WorkspaceMenuItem>
                        {
                            new WorkspaceMenuItem(typeof(DockToolsCommand)),
                            new WorkspaceMenuItem(typeof(ShowToolsCommand)),
                            new WorkspaceMenuItem(typeof(ShowSubToolsCommand)),
                            new WorkspaceMenuItem(typeof(CustomiseToolsCommand)),
                        }),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(ToggleUICommand))
                }),

                // Window
                CreateWindowMenu(),

                // Help
                CreateHelpMenu(),
            };

            // This check runs only after the complete tree above has been built, so the debug menu
            // can only ever land after Help, as the last top-level entry. The flag is read again
            // on every call, so changing it affects only menus built afterwards; menus already
            // returned are not changed.
            if (Application.Current.AllowDebugMenu)
            {
                // This appends to the mutable list before it is wrapped. CreateDebugMenu is called
                // only when the flag is true, so nothing it does happens otherwise.
                main.Add(CreateDebugMenu());
            }

            // List.AsReadOnly wraps main rather than copying it. Since main is a local that
            // nothing else holds, callers cannot add, remove or reorder top-level entries through
            // the returned collection. The wrapper does not make the child lists or the items
            // themselves read-only; that depends on WorkspaceMenuItem.
            return main.AsReadOnly();
        }
    }
}
