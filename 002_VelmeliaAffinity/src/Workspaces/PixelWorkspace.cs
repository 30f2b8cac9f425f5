/*
 * Defines a pixel-editing workspace by overriding Workspace members. Scalar members return fixed
 * identifiers and flags, and the remaining methods build new menus, toolbars, tool-pane lists,
 * keyboard shortcuts and a docking layout on each call. Toolbar methods collect ToolbarControlType
 * values and pass them to WorkspaceControls.CreateControls with this workspace. Menu methods nest
 * WorkspaceMenuItem objects that mostly name command types, and GetDefaultShortcuts and
 * GetGlobalCommands bind many of those same types to keys or keep them available. None of the
 * methods reads or writes a field of this class, so no call order is needed between them. Each
 * method that returns a ReadOnlyCollection wraps its list with AsReadOnly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Input;
using Velmelia.Affinity.Commands;
using Velmelia.Affinity.Resources;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Workspaces;
using Velmelia.Windows.UI;
using Velmelia.Windows.UI.Studio;
using Velmelia.Windows.UI.Studio.Controls;
using Commands = Velmelia.Affinity.Commands;

namespace Velmelia.Affinity.Workspaces
{
    /// <summary>
    /// Pixel-editing workspace. Every member returns a constant or builds a new collection on each
    /// call, and the class declares no fields, so any two instances report the same values.
    /// ToolType.Select is both DefaultTool and the tool bound to V in GetDefaultShortcuts.
    /// </summary>
    public class PixelWorkspace : Workspace
    {
        /// <summary>
        /// Server-side workspace ID
        /// </summary>
        public override string AffinityId => WorkspaceIds.PixelPersona;

        /// <summary>
        /// The command type required to switch to this workspace
        /// </summary>
        public override Type CommandType => typeof(SwitchToPixelWorkspaceCommand);

        /// <summary>
        /// The default tool for this workspace
        /// </summary>
        public override ToolType DefaultTool => ToolType.Select;

        /// <summary>
        /// Whether the samplers are turned on
        /// </summary>
        public override bool AreSamplersVisible => false;

        /// <summary>
        /// Whether the export button is visible
        /// </summary>
        public override bool IsExportVisible => false;

        /// <summary>
        /// Whether to convert any document created in this studio to a raster document.
        /// </summary>
        public override bool IsRasterView => false;

        /// <summary>
        /// Whether to automatically create a pixel layer for the canvas when loading a document
        /// </summary>
        public override bool SupportsPixelLayer => true;

        /// <summary>
        /// Whether to supplying the deform icon or not on the side docking caption bar
        /// </summary>
        /// <returns></returns>
        public override bool SupportsDeformGroups(bool bDefault)
        {
            //We don't need this icons on our other side docking tools so return false;
            return false;
        }

        /// <summary>
        /// Non-localised name of the workspace.
        /// </summary>
        public override string Name => "Pixel";

        /// <summary>
        /// Localised name of the workspace.
        /// </summary>
        public override string LocalName => StringTable.PixelWorkspace;

        /// <summary>
        /// Editing of live filters is only supported with a background refiner to process them, 
        /// which is not supported in Affinity. 
        /// A secondary cache is needed to perform rendering, but the user edits the primary cache.
        /// </summary>
        public override bool RequiresSecondaryCache => false;

        /// <summary>
        /// Whether it is possible to have a selection in the Layers page that does not have a lower height than a marquee,
        /// and whether that selection will be respected when a marquee is subsequently drag created.
        /// </summary>
        public override bool SupportsLayersAndMarquees => true;

        /// <summary>
        /// The preferred brush for the workspace. Is used as a reference to the ToolOptionsService preference when this studio is created.
        /// </summary>
        public override PreferredBrushType PreferredBrush => PreferredBrushType.Pixel;

        /// <summary>
        /// Whether the shape context tool should draw the fill and stroke colour selectors as 
        /// a line instead of the standard icons
        /// </summary>
        public override bool DrawColourContextAsLine => false;

        /// <summary>
        /// Whether views and historical nodes created with this workspace should be permanently retained. 
        /// </summary>
        public override bool IsPersistent => true;

        /// <summary>
        /// Whether the macro recording system can be paused or only is possible to record with this workspace.
        /// </summary>
        public override bool HasMacroRestrictions => false;

        /// <summary>
        /// Whether raster based selections are shown in the Layers page
        /// </summary>
        public override bool AllowsRasterSelectionInLayersPage => true;

        #region Toolbar

        /// <summary>
        /// Defines the list of controls on the Toolbar that can be retrieved.
        /// </summary>
        /// <returns>The collection of Toolbar Items that are supported</returns>
        public override System.Collections.ObjectModel.ReadOnlyCollection<WorkspaceToolbarItem> GetAvailableToolbar()
        {
            // The full pool of 44 toolbar control types this workspace offers. Grouped controls
            // such as OrderGroup, AlignmentGroup, DistributeGroup and SpaceGroup are listed ahead
            // of their individual members, for example ForwardOne through MoveToBack or AlignLeft
            // through AlignBottom. A toolbar can therefore hold either the group or single buttons
            // from it. The list ends with the FlexibleSpace and Space spacer types.
            // GetDefaultToolbar draws each of its types from this list, so removing a type here
            // while the default still uses it would leave the default referring to a type the
            // available set no longer contains.
            List<ToolbarControlType> items = new List<ToolbarControlType>
            {
                ToolbarControlType.WorkspaceGroup,
                ToolbarControlType.UserStatus,
                ToolbarControlType.DefaultsGroup,
                ToolbarControlType.OrderGroup,
                ToolbarControlType.AlignmentGroup,
                ToolbarControlType.DistributeGroup,
                ToolbarControlType.SpaceGroup,
                ToolbarControlType.OperationGroup,
                ToolbarControlType.InsertionTargetGroup,
                ToolbarControlType.ForwardOne,
                ToolbarControlType.BackOne,
                ToolbarControlType.MoveToFront,
                ToolbarControlType.MoveToBack,
                ToolbarControlType.Add,
                ToolbarControlType.Intersect,
                ToolbarControlType.Subtract,
                ToolbarControlType.Divide,
                ToolbarControlType.TransformGroup,
                ToolbarControlType.FlipHorizontal,
                ToolbarControlType.FlipVertical,
                ToolbarControlType.RotateClockwise,
                ToolbarControlType.RotateAnticlockwise,
                ToolbarControlType.AlignmentPopup,
                ToolbarControlType.AlignLeft,
                ToolbarControlType.AlignCentre,
                ToolbarControlType.AlignRight,
                ToolbarControlType.AlignTop,
                ToolbarControlType.AlignMiddle,
                ToolbarControlType.AlignBottom,
                ToolbarControlType.DistributeLeft,
                ToolbarControlType.DistributeHorizontally,
                ToolbarControlType.DistributeRight,
                ToolbarControlType.DistributeTop,
                ToolbarControlType.DistributeVertically,
                ToolbarControlType.DistributeBottom,
                ToolbarControlType.SpaceHorizontally,
                ToolbarControlType.SpaceVertically,
                ToolbarControlType.SnappingGroup,
                ToolbarControlType.ShowAssistantOptions,
                ToolbarControlType.ViewModeGroup,
                ToolbarControlType.GreyscaleViewMode,
                ToolbarControlType.FXViewMode,
                ToolbarControlType.FlexibleSpace,
                ToolbarControlType.Space
            };

            // Drops every ToolbarControlType.None entry so that CreateControls receives only real
            // control types. None of the 44 literal entries above is None, so the list reaches
            // CreateControls unchanged. If a later edit sets an entry to None, that entry is
            // removed here instead of reaching the control factory, and the count shrinks by one
            // for each such entry.
            items.RemoveAll(type => type == ToolbarControlType.None);

            // Passes the filtered type list and this workspace to
            // WorkspaceControls.CreateControls, which turns the types into toolbar item objects.
            // The result is wrapped read-only, so a caller cannot add or remove toolbar items
            // through the returned collection. A new set of items is built on every call and is
            // never cached on this instance.
            return WorkspaceControls.CreateControls(items, this).AsReadOnly();
        }

        #endregion // Toolbar

        #region Menu

        /// <summary>
        /// Defines the default menu
        /// </summary>
        /// <returns>The collection of Menu Items that should default. This will include any nested menu items.</returns>
        public override System.Collections.ObjectModel.ReadOnlyCollection<WorkspaceMenuItem> GetDefaultMenu()
        {
            // Builds a new nested menu tree on each call, with seven top-level entries: File,
            // Edit, Layer, Select and View, then the inherited CreateWindowMenu and CreateHelpMenu
            // results. Most leaves take only a command type, while submenus pass a localised title
            // and a child list. Adjustment, live-filter and selection-refinement entries pass a
            // title plus a command type. Only Select Sampled Colour also passes a ToolType.
            // DynamicWorkspaceMenuItem is used only for Undo and Redo.
            // WorkspaceMenuDynamicSeparator appears only after WorkspaceRecentMenuItems and after
            // CreateSendDocumentToPeerCommand, and every other divider is a plain
            // WorkspaceMenuSeparator.
            return new List<WorkspaceMenuItem>
            {
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_File,
                    new List<WorkspaceMenuItem>
                    {
                        CreatePersonasMenu(),

                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(NewDocumentCommand)),
                        new WorkspaceMenuItem(typeof(PasteToNewDocumentCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(OpenDocumentCommand)),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_OpenRecent,
                            new List<WorkspaceMenuItem>
                            {
                                new WorkspaceRecentMenuItems(),
                                new WorkspaceMenuDynamicSeparator(),
                                new WorkspaceMenuItem(typeof(MoreRecentDocumentsCommand)),
                                new WorkspaceMenuItem(typeof(ClearRecentDocumentsCommand))
                            }),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(CloseViewCommand)),
                        new WorkspaceMenuItem(typeof(CloseAllViewsCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(SaveDocumentCommand)),
                        new WorkspaceMenuItem(typeof(SaveDocumentAsCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(SaveHistoryWithDocumentCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(EditInPhotoCommand)),
                        new WorkspaceMenuItem(typeof(OpenFolderInExplorerCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(PlaceFileCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(ExportDocumentCommand)),
                        new WorkspaceMenuItem(typeof(ExportTemplateCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(DocumentSetupCommand)),
                        new WorkspaceMenuItem(typeof(PrintDocumentCommand)),
                        new WorkspaceMenuSeparator(),
                        
                        CreateSendDocumentToPeerCommand(),
                        new WorkspaceMenuDynamicSeparator(),
                        CreateSignOutAndExitCommand(),
                        new WorkspaceMenuItem(typeof(ExitCommand))
                    }),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Edit,
                    new List<WorkspaceMenuItem>
                    {
                        new DynamicWorkspaceMenuItem(typeof(UndoCommand)),
                        new DynamicWorkspaceMenuItem(typeof(RedoCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(CutCommand)),
                        new WorkspaceMenuItem(typeof(CopyCommand)),
                        new WorkspaceMenuItem(typeof(PasteCommand)),
                        new WorkspaceMenuItem(typeof(PasteSpecialCommand)),
                        new WorkspaceMenuItem(typeof(PasteStyleCommand)),
                        new WorkspaceMenuItem(typeof(PasteFXCommand)),
                        new WorkspaceMenuItem(typeof(PasteInsideCommand)),
                        new WorkspaceMenuItem(typeof(PasteWithoutFormatCommand)),
                        new WorkspaceMenuItem(typeof(DuplicateObjectsCommand)),
                        new WorkspaceMenuItem(typeof(DeleteObjectsCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(SetRasterFillPrimaryCommand)),
                        new WorkspaceMenuItem(typeof(SetRasterFillSecondaryCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(PreferencesCommand))
                    }),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Layer,
                    new List<WorkspaceMenuItem>
                    {
                        new WorkspaceMenuItem(typeof(GroupNodesCommand)),
                        new WorkspaceMenuItem(typeof(UngroupNodesCommand)),
                        new WorkspaceMenuItem(typeof(UngroupAllNodesCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(CreateCompoundCommand)),
                        new WorkspaceMenuItem(typeof(ReleaseCompoundCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Arrange,
                            new List<WorkspaceMenuItem>
                            {
                                new WorkspaceMenuItem(typeof(MoveToFrontCommand)),
                                new WorkspaceMenuItem(typeof(ForwardOneCommand)),
                                new WorkspaceMenuItem(typeof(BackOneCommand)),
                                new WorkspaceMenuItem(typeof(MoveToBackCommand)),
                                new WorkspaceMenuSeparator(),
                                new WorkspaceMenuItem(typeof(MoveInsideCommand)),
                                new WorkspaceMenuItem(typeof(MoveOutsideCommand)),
                            }),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Alignment,
                            new List<WorkspaceMenuItem>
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
                                new WorkspaceMenuItem(typeof(DistributeVerticallyCommand))
                            }),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Geometry,
                            new List<WorkspaceMenuItem>
                            {
                                new WorkspaceMenuItem(typeof(AddCommand)),
                                new WorkspaceMenuItem(typeof(SubtractCommand)),
                                new WorkspaceMenuItem(typeof(IntersectCommand)),
                                new WorkspaceMenuItem(typeof(CombineCommand)),
                                new WorkspaceMenuItem(typeof(DivideCommand)),
                                new WorkspaceMenuSeparator(),
                                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Geometry_Compound,
                                    new List<WorkspaceMenuItem>
                                    {
                                        new WorkspaceMenuItem(typeof(CompoundAddCommand)),
                                        new WorkspaceMenuItem(typeof(CompoundSubtractCommand)),
                                        new WorkspaceMenuItem(typeof(CompoundIntersectCommand)),
                                        new WorkspaceMenuItem(typeof(CompoundCombineCommand)),
                                        new WorkspaceMenuItem(typeof(CompoundDivideCommand))
                                    }),
                                new WorkspaceMenuSeparator(),
                                new WorkspaceMenuItem(typeof(MergeCurvesCommand)),
                                new WorkspaceMenuItem(typeof(SeparateCurvesCommand)),
                                new WorkspaceMenuSeparator(),
                                new WorkspaceMenuItem(typeof(FillHolesCommand)),
                                new WorkspaceMenuItem(typeof(RemoveInnerCurvesCommand)),
                            }),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Transform,
                            new List<WorkspaceMenuItem>
                            {
                                new WorkspaceMenuItem(typeof(RotateAnticlockwiseCommand)),
                                new WorkspaceMenuItem(typeof(RotateClockwiseCommand)),
                                new WorkspaceMenuSeparator(),
                                new WorkspaceMenuItem(typeof(FlipHorizontalCommand)),
                                new WorkspaceMenuItem(typeof(FlipVerticalCommand))
                            }),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Insertion,
                            new List<WorkspaceMenuItem>
                            {
                                new WorkspaceMenuItem(typeof(InsertTargetDefaultCommand)),
                                new WorkspaceMenuItem(typeof(InsertTargetBehindCommand)),
                                new WorkspaceMenuItem(typeof(InsertTargetTopCommand)),
                                new WorkspaceMenuItem(typeof(InsertTargetInsideCommand))
                            }),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(NewVectorLayerCommand)),
                        new WorkspaceMenuItem(typeof(NewPixelLayerCommand)),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_New_Adjustment,
                            new List<WorkspaceMenuItem>
                            {
                                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_ExposureAdjustment, typeof(AddExposureAdjustmentLayerCommand)),
                                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_LevelsAdjustment, typeof(AddLevelsAdjustmentLayerCommand)),
                                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_WhiteBalanceAdjustment, typeof(AddWhiteBalanceAdjustmentLayerCommand)),
                                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_BrightnessContrastAdjustment, typeof(AddBrightnessContrastAdjustmentLayerCommand)),
                                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_ShadowsHighlightsAdjustment, typeof(AddShadowsHighlightsAdjustmentLayerCommand)),
                                new WorkspaceMenuSeparator(),
                                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_CurvesAdjustment, typeof(AddCurvesAdjustmentLayerCommand)),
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
                                new WorkspaceMenuSeparator(),
                                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_InvertAdjustment, typeof(AddInvertAdjustmentLayerCommand)),
                                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_ThresholdAdjustment, typeof(AddThresholdAdjustmentLayerCommand)),
                            }),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_LiveFilters,
                            new List<WorkspaceMenuItem>
                            {
                                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_PerspectiveLiveFilter, typeof(AddPerspectiveLiveFilterCommand)),
                                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_MeshWarpLiveFilter, typeof(AddMeshWarpLiveFilterCommand)),
                            }
                        ),
                        new WorkspaceMenuItem(typeof(RenameLayerCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(LockCommand)),
                        new WorkspaceMenuItem(typeof(UnlockCommand)),
                        new WorkspaceMenuItem(typeof(UnlockAllCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(HideCommand)),
                        new WorkspaceMenuItem(typeof(ShowCommand)),
                        new WorkspaceMenuItem(typeof(ShowAllCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(FindInLayerPanelCommand)),
                        new WorkspaceMenuItem(typeof(CollapseAllInLayerPanelCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(RasteriseCommand)),
                        new WorkspaceMenuItem(typeof(RasteriseToMaskCommand)),
                        new WorkspaceMenuItem(typeof(MaskToBelowCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(PromoteGroupToLayerCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(ShowLayerEffectsDialogCommand))
                    }),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Select,
                    new List<WorkspaceMenuItem>
                    {
                        new WorkspaceMenuItem(typeof(SelectAllCommand)),
                        new WorkspaceMenuItem(typeof(DeselectCommand)),
                        new WorkspaceMenuItem(typeof(InvertPixelSelectionCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(CycleSelectionBoxCommand)),
                        new WorkspaceMenuItem(typeof(SetSelectionBoxCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(SelectNextCommand)),
                        new WorkspaceMenuItem(typeof(SelectPreviousCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_SelectSame,
                            new List<WorkspaceMenuItem>
                            {
                                new WorkspaceMenuItem(typeof(SelectSameFillColourCommand)),
                                new WorkspaceMenuItem(typeof(SelectSameStrokeColourCommand)),
                                new WorkspaceMenuItem(typeof(SelectSameFillAndStrokeColourCommand)),
                                new WorkspaceMenuSeparator(),
                                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_SelectSame_StrokeWeight,
                                    new List<WorkspaceMenuItem>
                                    {
                                        new WorkspaceMenuItem(typeof(SelectSameStrokeWeightLessCommand)),
                                        new WorkspaceMenuItem(typeof(SelectSameStrokeWeightLessOrEqualCommand)),
                                        new WorkspaceMenuItem(typeof(SelectSameStrokeWeightEqualCommand)),
                                        new WorkspaceMenuItem(typeof(SelectSameStrokeWeightGreaterCommand)),
                                        new WorkspaceMenuItem(typeof(SelectSameStrokeWeightGreaterOrEqualCommand)),
                                    }),
                                new WorkspaceMenuSeparator(),
                                new WorkspaceMenuItem(typeof(SelectSameTransparencyCommand)),
                                new WorkspaceMenuItem(typeof(SelectSameBlendModeCommand)),
                                new WorkspaceMenuItem(typeof(SelectSameShapeCommand)),
                                new WorkspaceMenuSeparator(),
                                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_SelectSame_Width,
                                    new List<WorkspaceMenuItem>
                                    {
                                        new WorkspaceMenuItem(typeof(SelectSameWidthLessCommand)),
                                        new WorkspaceMenuItem(typeof(SelectSameWidthLessOrEqualCommand)),
                                        new WorkspaceMenuItem(typeof(SelectSameWidthCommand)),
                                        new WorkspaceMenuItem(typeof(SelectSameWidthGreaterCommand)),
                                        new WorkspaceMenuItem(typeof(SelectSameWidthGreaterOrEqualCommand)),
                                    }),
                                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_SelectSame_Height,
                                    new List<WorkspaceMenuItem>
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
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_SelectObject,
                            new List<WorkspaceMenuItem>
                            {
                                new WorkspaceMenuItem(typeof(SelectObjectArtTextCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectFrameTextCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectPathTextCommand)),
                                new WorkspaceMenuSeparator(),
                                new WorkspaceMenuItem(typeof(SelectObjectCurvesCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectOpenCurvesCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectClosedCurvesCommand)),
                                new WorkspaceMenuSeparator(),
                                new WorkspaceMenuItem(typeof(SelectObjectShapesCommand)),
                                new WorkspaceMenuItem(typeof(SelectObjectArtboardsCommand)),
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
                                new WorkspaceMenuItem(typeof(SelectObjectSymbolsCommand)),
                                new WorkspaceMenuSeparator(),
                                new WorkspaceMenuItem(typeof(SelectObjectHiddenObjectsCommand))
                            }),

                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_ColourRange,
                            new List<WorkspaceMenuItem>
                                    {
                                        new WorkspaceMenuItem(typeof(SelectRedsCommand)),
                                        new WorkspaceMenuItem(typeof(SelectGreensCommand)),
                                        new WorkspaceMenuItem(typeof(SelectBluesCommand)),
                                    }),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_TonalRange,
                            new List<WorkspaceMenuItem>
                            {
                                new WorkspaceMenuItem(typeof(SelectMidtonesCommand)),
                                new WorkspaceMenuItem(typeof(SelectShadowsCommand)),
                                new WorkspaceMenuItem(typeof(SelectHighlightsCommand)),
                            }),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_SelectSampledColour, typeof(SetRasterNodeToolCommand), ToolType.SelectSampledColour),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_GrowShrink, typeof(SetGrowShrinkSelectionToolCommand)),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Feather, typeof(SetFeatherSelectionToolCommand)),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Smooth, typeof(SetSmoothSelectionToolCommand)),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Refine, typeof(SetRefineSelectionToolCommand)),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Outline, typeof(SetOutlineSelectionToolCommand))
                    }),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_View,
                    new List<WorkspaceMenuItem>
                    {
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Zoom,
                            new List<WorkspaceMenuItem>
                            {
                                new WorkspaceMenuItem(typeof(ZoomInCommand)),
                                new WorkspaceMenuItem(typeof(ZoomOutCommand)),
                                new WorkspaceMenuItem(typeof(ZoomToFitCommand)),
                                new WorkspaceMenuItem(typeof(ZoomToWidthCommand)),
                                new WorkspaceMenuItem(typeof(ZoomToSelectionCommand)),
                                new WorkspaceMenuItem(typeof(ZoomTo100Command)),
                                new WorkspaceMenuItem(typeof(ZoomTo200Command)),
                                new WorkspaceMenuItem(typeof(ZoomTo400Command)),
                                new WorkspaceMenuItem(typeof(ZoomTo800Command)),
                                new WorkspaceMenuItem(typeof(ZoomToActualSizeCommand)),
                                new WorkspaceMenuItem(typeof(ZoomToPixelSizeCommand))
                            }),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(RotateLeftCommand)),
                        new WorkspaceMenuItem(typeof(RotateRightCommand)),
                        new WorkspaceMenuItem(typeof(ResetRotationCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_View_Mode,
                            new List<WorkspaceMenuItem>
                            {
                                new WorkspaceMenuItem(typeof(PixelViewModeCommand)),
                                new WorkspaceMenuItem(typeof(Pixel2xViewModeCommand)),
                                new WorkspaceMenuItem(typeof(NormalViewModeCommand)),
                                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_View_Mode_Wireframe,
                                    new List<WorkspaceMenuItem>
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
                                new WorkspaceMenuSeparator(),
                                new WorkspaceMenuItem(typeof(ClipToCanvasCommand))
                            }),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(NewViewCommand)),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Views,
                            new List<WorkspaceMenuItem>
                            {
                                new WorkspaceViewsMenuItem()
                            }),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(ToggleMarginsCommand)),
                        new WorkspaceMenuItem(typeof(ToggleGuidesCommand)),
                        new WorkspaceMenuItem(typeof(ToggleGridCommand)),
                        new WorkspaceMenuItem(typeof(TogglePixelGridCommand)),
                        new WorkspaceMenuItem(typeof(TogglePixelSelectionCommand)),
                        new WorkspaceMenuItem(typeof(ToggleColumnGuidesCommand)),
                        new WorkspaceMenuItem(typeof(ToggleRulersCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(ToggleLockGuidesCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(ShowSnappingManagerCommand)),
                        new WorkspaceMenuItem(typeof(ShowGuidesManagerCommand)),
                        new WorkspaceMenuItem(typeof(ShowGridAndAxisManagerCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(PreviousViewPointCommand)),
                        new WorkspaceMenuItem(typeof(NextViewPointCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(ShowContextToolsCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(ShowToolbarCommand)),
                        new WorkspaceMenuItem(typeof(CustomiseToolbarCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(DockToolsCommand)),
                        new WorkspaceMenuItem(typeof(ShowToolsCommand)),
                        new WorkspaceMenuItem(typeof(CustomiseToolsCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(ToggleUICommand)),
                    }),
                CreateWindowMenu(),
                CreateHelpMenu()
            }.AsReadOnly();
        }

        /// <summary>
        /// Allows specific workspaces to override which managers are displayed in the Window menu
        /// </summary>
        protected override void AddWindowMenuManagers(List<WorkspaceMenuItem> items)
        {
            // Appends exactly two entries, the resource manager item followed by a separator.
            // AddRange adds them after anything the list already holds and changes nothing in
            // front of them. The trailing separator sets these entries apart from whatever the
            // caller adds to the same list afterwards. Adding another manager means inserting it
            // before the separator so that the divider still closes the group.
            items.AddRange(
                new List<WorkspaceMenuItem>
                {
                    new WorkspaceMenuItem(typeof(ShowResourceManagerCommand)),
                    new WorkspaceMenuSeparator()
                });
        }

        /// <summary>
        /// Allows specific workspaces to override which panels are displayed in the Window menu
        /// </summary>
        protected override void AddStudioPanels(List<WorkspaceMenuItem> items)
        {
            // Appends 17 top-level panel toggles, a Text submenu of four more, and a closing
            // separator. The 21 toggles pair one-to-one by name with the 21 pages that
            // GetDefaultWindowProfile creates. For example, CreateSwatchPage pairs with
            // ToggleSwatchesPageVisibilityCommand and CreateTextStylesPage pairs with
            // ToggleTextStylesPageVisibilityCommand, which sits inside the Text submenu. The stock
            // page is the one toggle given as a ToggleStockPageVisibilityMenuItem object instead
            // of a command type. The top-level entries are alphabetical except LayerState, which
            // follows Snapshots. If a page is added to the profile, its toggle belongs here as
            // well.
            items.AddRange(
                new List<WorkspaceMenuItem>
                {
                    new WorkspaceMenuItem(typeof(Toggle32BitPreviewPageVisibilityCommand)) { IsSortable = true },
                    new WorkspaceMenuItem(typeof(ToggleAssetsPageVisibilityCommand)) { IsSortable = true },
                    new WorkspaceMenuItem(typeof(ToggleBrushesPageVisibilityCommand)) { IsSortable = true },
                    new WorkspaceMenuItem(typeof(ToggleColourPageVisibilityCommand)) { IsSortable = true },
                    new WorkspaceMenuItem(typeof(ToggleConstraintsPageVisibilityCommand)) { IsSortable = true },
                    new WorkspaceMenuItem(typeof(ToggleEffectsPageVisibilityCommand)) { IsSortable = true },
                    new WorkspaceMenuItem(typeof(ToggleHistoryPageVisibilityCommand)) { IsSortable = true },
                    new WorkspaceMenuItem(typeof(ToggleLayersPageVisibilityCommand)) { IsSortable = true },
                    new WorkspaceMenuItem(typeof(ToggleNavigatorPageVisibilityCommand)) { IsSortable = true },
                    new WorkspaceMenuItem(typeof(ToggleSnapshotsPageVisibilityCommand)) { IsSortable = true },
                    new WorkspaceMenuItem(typeof(ToggleLayerStatePageVisibilityCommand)) { IsSortable = true },
                    new ToggleStockPageVisibilityMenuItem { IsSortable = true },
                    new WorkspaceMenuItem(typeof(ToggleStrokePageVisibilityCommand)) { IsSortable = true },
                    new WorkspaceMenuItem(typeof(ToggleStylePageVisibilityCommand)) { IsSortable = true },
                    new WorkspaceMenuItem(typeof(ToggleSwatchesPageVisibilityCommand)) { IsSortable = true },
                    new WorkspaceMenuItem(typeof(ToggleSymbolsPageVisibilityCommand)) { IsSortable = true },
                    new WorkspaceMenuItem(typeof(ToggleTransformPageVisibilityCommand)) { IsSortable = true },

                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Studio_Text, new List<WorkspaceMenuItem>
                    {
                        new WorkspaceMenuItem(typeof(ToggleCharacterPageVisibilityCommand)) { IsSortable = true },
                        new WorkspaceMenuItem(typeof(ToggleParagraphPageVisibilityCommand)) { IsSortable = true },
                        new WorkspaceMenuItem(typeof(ToggleTextStylesPageVisibilityCommand)) { IsSortable = true },
                        new WorkspaceMenuItem(typeof(ToggleGlyphsPageVisibilityCommand)) { IsSortable = true },
                    })
                    {
                        // Sets the Text submenu's own IsSortable flag to match its sibling
                        // toggles. The same flag is also set on each of the four page toggles
                        // inside it.
                        IsSortable = true
                    },

                    new WorkspaceMenuSeparator()
                });
        }
        #endregion

        #region Commands

        /// <summary>
        /// Get a collection of commands that will always be available.
        /// </summary>
        /// <returns>The command types that are always available</returns>
        public override System.Collections.ObjectModel.ReadOnlyCollection<Type> GetGlobalCommands()
        {
            // Returns a new read-only list of 12 command types that this workspace keeps
            // available. Eleven of them are bound to keys in the GlobalCommands list of
            // GetDefaultShortcuts; SetFillTo50GreyCommand is listed here with no shortcut there.
            // That shortcut list also binds the 22 fixed blend-mode commands plus
            // SetNextBlendModeCommand and SetPreviousBlendModeCommand, none of which appears here.
            // Adding a type here and a global shortcut for it are two separate edits.
            return new List<Type>
            {
                typeof(ShowSwitchDocumentDialogCommand),
                typeof(ReverseSwitchDocumentDialogCommand),

                typeof(ToggleFillContextCommand),
                typeof(SwapLineAndFillCommand),
                typeof(SetFillNoneCommand),
                typeof(ToggleSnappingCommand),
                typeof(CycleSnappingPlanesCommand),
                typeof(SetFillContextToBlackAndWhiteCommand),
                typeof(SetFillTo50GreyCommand),
                typeof(SwitchToNextViewCommand),
                typeof(ZoomInTabletCommand),
                typeof(ZoomOutTabletCommand),
            }.AsReadOnly();
        }

        #endregion

        #region Studio

        /// <summary>
        /// The UI profile required for this studio when loaded fresh or when sending a request
        /// for the default profile is received.
        /// </summary>
        /// <returns>UI Profile for this studio</returns>
        public override WindowProfile GetDefaultWindowProfile()
        {
            // Right panels, top
            StudioGroup leftSite = new StudioBook();
            // The name leftSite does not match its placement. This group is the first child of
            // rightPanelsShelf, as the Add calls further down show. These four pages therefore sit
            // at the top of the right column, and CreateColourPage is added first within the
            // group.
            leftSite.Add(PageFactory.CreateColourPage());
            // The only page in this group built with an argument. The other three factory calls in
            // the group take none.
            leftSite.Add(PageFactory.CreateSwatchPage(true));
            leftSite.Add(PageFactory.CreateStrokePage());
            leftSite.Add(PageFactory.CreateBrushPage());

            // Right panels, middle
            StudioGroup rightSite = new StudioBook();
            // rightSite is added second to rightPanelsShelf, so it becomes the middle group of the
            // right column, with the layers page first among its six pages.
            rightSite.Add(PageFactory.CreateLayerPage());
            rightSite.Add(PageFactory.CreateLayerStatePage());
            // Effects, Style, TextStyles and Stock are the four pages in this group created with
            // true. The layers and layer-state pages above take no argument.
            rightSite.Add(PageFactory.CreateEffectsPage(true));
            rightSite.Add(PageFactory.CreateStylePage(true));
            rightSite.Add(PageFactory.CreateTextStylesPage(true));
            // Of the 21 pages in the profile, only the stock page has its Window menu toggle built
            // from a dedicated ToggleStockPageVisibilityMenuItem class in AddStudioPanels.
            rightSite.Add(PageFactory.CreateStockPage(true));
            // Right panels, bottom
            StudioGroup bottomRightSite = new StudioBook();
            // bottomRightSite is added third to rightPanelsShelf, so its four pages form the
            // lowest group of the right column, starting with the transform page.
            bottomRightSite.Add(PageFactory.CreateTransformPage());
            bottomRightSite.Add(PageFactory.CreateHistoryPage());
            bottomRightSite.Add(PageFactory.CreateNavigatorPage());
            // The snapshots page is the only one in this group given an argument.
            bottomRightSite.Add(PageFactory.CreateSnapshotsPage(true));

            // Left panels
            StudioGroup assetsSite = new StudioBook();
            // assetsSite holds a single page and is the only group placed in the left column,
            // through topLeftShelf.
            assetsSite.Add(PageFactory.CreateAssetsPage(false));

            // Studio that is initially floating over the middle
            StudioGroup bottomLeftSite = new StudioBook();
            // bottomLeftSite is never added to the shelf tree. Its six pages reach the profile
            // only through the AddAsFloat call near the end of this method. Character, Paragraph
            // and 32-bit preview are created with false, and the other three pages with no
            // argument.
            bottomLeftSite.Add(PageFactory.CreateCharacterPage(false));
            bottomLeftSite.Add(PageFactory.CreateParagraphPage(false));
            bottomLeftSite.Add(PageFactory.CreateGlyphsPage());
            bottomLeftSite.Add(PageFactory.CreateSymbolsPage());
            bottomLeftSite.Add(PageFactory.CreateConstraintsPage());
            bottomLeftSite.Add(PageFactory.Create32BitPreviewPage(false));

            // Root dock for all top level panels and docments
            var mainDock = StudioDockRoot.Create();
            // The root dock is given a 0-pixel DockedWidth and DockedHeight, and mainShelf below
            // gets the same pair. Of the containers here, only the two side columns and the
            // documents container set a width of their own.
            mainDock.DockedWidth = new SplitterLength(0, SplitterUnitType.Pixel);
            mainDock.DockedHeight = new SplitterLength(0, SplitterUnitType.Pixel);

            // horizontal shelf to seperate left/middle/right panels
            var mainShelf = new StudioShelf
            {
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                DockedWidth = new SplitterLength(0, SplitterUnitType.Pixel),
                DockedHeight = new SplitterLength(0, SplitterUnitType.Pixel),
            };

            // Left panels
            var topLeftShelf = new StudioShelf
            {
                Orientation = System.Windows.Controls.Orientation.Vertical,
                DockedWidth = new SplitterLength(PageFactory.DefaultMinWidth, SplitterUnitType.Percent)
            };

            // topLeftShelf is vertical but holds only assetsSite, so the left column shows the
            // single assets page. It takes the same percentage width, PageFactory.DefaultMinWidth,
            // as the right column.
            topLeftShelf.Add(assetsSite);
            // topLeftShelf is the first of the three children added to the horizontal mainShelf,
            // ahead of documents and then rightPanelsShelf. This matches the left, middle and
            // right order named in the comments.
            mainShelf.Add(topLeftShelf);

            // Middle documents vertical site
            var documents = new StudioDocumentGroupContainer
            {
                DockedWidth = new SplitterLength(200, SplitterUnitType.Pixel)
            };
            // The documents container receives one empty StudioDocumentGroup. Its DockedWidth is a
            // fixed 200 pixels, while the two side columns use SplitterUnitType.Percent.
            documents.Add(new StudioDocumentGroup());
            // documents is the second child of mainShelf, between the left and right columns.
            mainShelf.Add(documents);
      

            // Right Panels
            var rightPanelsShelf = new StudioShelf
            {
                Orientation = System.Windows.Controls.Orientation.Vertical,
                DockedWidth = new SplitterLength(PageFactory.DefaultMinWidth, SplitterUnitType.Percent)
            };

            // Stacking order in the vertical right column follows these Add calls: leftSite
            // (colour, swatches, stroke, brushes), then rightSite, then bottomRightSite.
            // Reordering the calls moves the groups.
            rightPanelsShelf.Add(leftSite);
            rightPanelsShelf.Add(rightSite);
            rightPanelsShelf.Add(bottomRightSite);
            // rightPanelsShelf is the third and last child of mainShelf, so the right column
            // follows the documents area.
            mainShelf.Add(rightPanelsShelf);



            // The main site is created only after all three columns are filled. It then receives
            // the dock, which in turn receives the shelf.
            var mainSite = new StudioMainSite();
            
            // mainShelf is the only child given to mainDock, so all docked pages and the document
            // area hang off this single shelf.
            mainDock.Add(mainShelf);
          
            // mainSite's only child is mainDock, which completes the chain mainSite to mainDock to
            // mainShelf to the three columns.
            mainSite.Add(mainDock);

            // A new WindowProfile is built on each call, so no layout objects are shared between
            // calls.
            WindowProfile profile = new WindowProfile();
            // mainSite is the only entry added to Children. The remaining content, bottomLeftSite,
            // enters the profile through AddAsFloat instead.
            profile.Children.Add(mainSite);

            // Known odd behaviour in WPF where nested docks don't work with drag and drop
            // the workaround is to just prevent the site auto closing and add it as floating
            profile.AddAsFloat(bottomLeftSite);

            // The returned profile carries the docked tree of 15 pages across four groups plus the
            // floating group of six. Together these cover all 21 pages created above.
            return profile;
        }

        /// <summary>
        /// The default keyboard shortcuts for this workspace.
        /// </summary>
        public override WorkspaceShortcuts GetDefaultShortcuts()
        {
            // GlobalCommands and Commands are separate lists, so check a new key against both. X
            // alone, Shift+X, Ctrl+X and Alt+Shift+X are already taken across them. So are D,
            // Ctrl+D and Alt+Shift+D, and Tab, Ctrl+Tab and Ctrl+Shift+Tab. Where an entry has two
            // key and modifier pairs, the second pair binds the numeric keypad key next to the
            // main-row one. Shift with OemPlus or keypad Add steps to the next blend mode, and
            // Ctrl with OemPlus or keypad Add zooms in. The digit keys are split by modifier: Ctrl
            // with 0, 1 to 4, 8 and 9 picks zoom levels, while Ctrl+Shift with 1 to 9 applies the
            // studio presets. In ToolTypes several tools share one key: M for the four marquees and
            // O for the pen and quick shape.
            return new WorkspaceShortcuts
            {
                GlobalCommands = new List<WorkspaceCommandShortcut>
                {
                    new WorkspaceCommandShortcut(typeof(ShowSwitchDocumentDialogCommand), Key.Tab, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ReverseSwitchDocumentDialogCommand), Key.Tab, ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(SwitchToNextViewCommand), '`'),
                    new WorkspaceCommandShortcut(typeof(ToggleFillContextCommand), Key.X, ModifierKeys.None),
                    new WorkspaceCommandShortcut(typeof(SwapLineAndFillCommand), Key.X, ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(SetFillNoneCommand), '/'),
                    new WorkspaceCommandShortcut(typeof(SetFillContextToBlackAndWhiteCommand), Key.D),
                    new WorkspaceCommandShortcut(typeof(ToggleSnappingCommand), ';'),
                    new WorkspaceCommandShortcut(typeof(CycleSnappingPlanesCommand), '\''),
                    new WorkspaceCommandShortcut(typeof(ZoomInTabletCommand), Key.F15, ModifierKeys.None),
                    new WorkspaceCommandShortcut(typeof(ZoomOutTabletCommand), Key.F16, ModifierKeys.None),

                    new WorkspaceCommandShortcut(typeof(SetBlendModeNormalCommand), Key.N, ModifierKeys.Alt | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(SetBlendModeDarkenCommand), Key.K, ModifierKeys.Alt | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(SetBlendModeMultiplyCommand), Key.M, ModifierKeys.Alt | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(SetBlendModeColourBurnCommand), Key.B, ModifierKeys.Alt | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(SetBlendModeLinearBurnCommand), Key.A, ModifierKeys.Alt | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(SetBlendModeAddCommand), Key.W, ModifierKeys.Alt | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(SetBlendModeLightenCommand), Key.G, ModifierKeys.Alt | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(SetBlendModeScreenCommand), Key.S, ModifierKeys.Alt | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(SetBlendModeColourDodgeCommand), Key.D, ModifierKeys.Alt | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(SetBlendModeOverlayCommand), Key.O, ModifierKeys.Alt | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(SetBlendModeSoftLightCommand), Key.F, ModifierKeys.Alt | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(SetBlendModeHardightCommand), Key.H, ModifierKeys.Alt | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(SetBlendModeVividLightCommand), Key.V, ModifierKeys.Alt | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(SetBlendModeLinearLightCommand), Key.J, ModifierKeys.Alt | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(SetBlendModePinLightCommand), Key.Z, ModifierKeys.Alt | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(SetBlendModeHardMixCommand), Key.L, ModifierKeys.Alt | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(SetBlendModeDifferenceCommand), Key.E, ModifierKeys.Alt | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(SetBlendModeExclusionCommand), Key.X, ModifierKeys.Alt | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(SetBlendModeHueCommand), Key.U, ModifierKeys.Alt | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(SetBlendModeSaturationCommand), Key.T, ModifierKeys.Alt | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(SetBlendModeColourCommand), Key.C, ModifierKeys.Alt | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(SetBlendModeLuminosityCommand), Key.Y, ModifierKeys.Alt | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(SetNextBlendModeCommand), Key.OemPlus, ModifierKeys.Shift, Key.Add, ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(SetPreviousBlendModeCommand), Key.OemMinus, ModifierKeys.Shift, Key.Subtract, ModifierKeys.Shift)
                },
                Commands = new List<WorkspaceCommandShortcut>
                {
                    new WorkspaceCommandShortcut(typeof(NewDocumentCommand), Key.N, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(PasteToNewDocumentCommand), Key.N, ModifierKeys.Alt | ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(OpenDocumentCommand), Key.O, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(CloseViewCommand), Key.W, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(CloseAllViewsCommand), Key.W, ModifierKeys.Alt | ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(SaveDocumentCommand), Key.S, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(SaveDocumentAsCommand), Key.S, ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(ExportDocumentCommand), Key.S, ModifierKeys.Alt | ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(DocumentSetupCommand), Key.P, ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(PrintDocumentCommand), Key.P, ModifierKeys.Control),

                    new WorkspaceCommandShortcut(typeof(UndoCommand), Key.Z, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(RedoCommand), Key.Z, ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(CutCommand), Key.X, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(CopyCommand), Key.C, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(PasteCommand), Key.V, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(PasteStyleCommand), Key.V, ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(PasteInsideCommand), Key.V, ModifierKeys.Alt | ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(PasteWithoutFormatCommand), Key.V, ModifierKeys.Alt | ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(DuplicateObjectsCommand), Key.J, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(DeleteObjectsCommand), Key.Back, ModifierKeys.None),
                    new WorkspaceCommandShortcut(typeof(SetRasterFillPrimaryCommand), Key.Back, ModifierKeys.Alt),
                    new WorkspaceCommandShortcut(typeof(SetRasterFillSecondaryCommand), Key.Back, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(PreferencesCommand), Key.OemComma, ModifierKeys.Control),

                    new WorkspaceCommandShortcut(typeof(FindInLayerPanelCommand), Key.K, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(GroupNodesCommand), Key.G, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(UngroupNodesCommand), Key.G, ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(MoveToFrontCommand), ']', ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(ForwardOneCommand), ']', ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(BackOneCommand), '[', ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(MoveToBackCommand), '[', ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(NewVectorLayerCommand), Key.N, ModifierKeys.Alt | ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(NewPixelLayerCommand), Key.N, ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(AddCurvesAdjustmentLayerCommand), Key.M, ModifierKeys.Control),
                     new WorkspaceCommandShortcut(typeof(AddBlackAndWhiteAdjustmentLayerCommand), Key.B, ModifierKeys.Alt | ModifierKeys.Control | ModifierKeys.Shift),

                    new WorkspaceCommandShortcut(typeof(LockCommand), Key.L, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(UnlockCommand), Key.L, ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(UnlockAllCommand), Key.L, ModifierKeys.Alt | ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(ShowAllCommand), Key.H, ModifierKeys.Alt | ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(RenameLayerCommand), Key.R, ModifierKeys.Control | ModifierKeys.Shift),

                    new WorkspaceCommandShortcut(typeof(SelectAllCommand), Key.A, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(DeselectCommand), Key.D, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(InvertPixelSelectionCommand), Key.I, ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(SelectNextCommand), ']', ModifierKeys.Alt | ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(SelectPreviousCommand), '[', ModifierKeys.Alt | ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(CycleSelectionBoxCommand), Key.OemPeriod, ModifierKeys.None),
                    new WorkspaceCommandShortcut(typeof(SetSelectionBoxCommand), Key.OemPeriod, ModifierKeys.Control),

                    new WorkspaceCommandShortcut(typeof(ZoomInCommand), Key.OemPlus, ModifierKeys.Control, Key.Add, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ZoomOutCommand),  Key.OemMinus, ModifierKeys.Control, Key.Subtract, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ZoomToFitCommand),  Key.D0, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ZoomToWidthCommand), Key.D0, ModifierKeys.Alt | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(ZoomToSelectionCommand),  Key.D0, ModifierKeys.Alt | ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ZoomTo100Command), Key.D1, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ZoomTo200Command), Key.D2, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ZoomTo400Command), Key.D3, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ZoomTo800Command), Key.D4, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ZoomToActualSizeCommand), Key.D8, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ZoomToPixelSizeCommand), Key.D9, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ResetRotationCommand), Key.R, ModifierKeys.Alt | ModifierKeys.Control | ModifierKeys.Shift),

                    new WorkspaceCommandShortcut(typeof(PixelViewModeCommand), Key.Y, ModifierKeys.Alt | ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(Pixel2xViewModeCommand), Key.Y, ModifierKeys.Alt | ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(AutoWireframeViewModeCommand), Key.Y, ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(SplitViewModeCommand), ','),
                    new WorkspaceCommandShortcut(typeof(ClipToCanvasCommand), '\\'),

                    new WorkspaceCommandShortcut(typeof(ToggleGuidesCommand), ';', ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ToggleGridCommand), '\'', ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(TogglePixelGridCommand), '\'', ModifierKeys.Alt | ModifierKeys.Control),
                    new WorkspaceCommandShortcut(typeof(ToggleRulersCommand), Key.R, ModifierKeys.Control),

                    new WorkspaceCommandShortcut(typeof(ToggleUICommand), Key.Tab, ModifierKeys.None),
                    new WorkspaceCommandShortcut(typeof(HideStudioCommand), Key.H, ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(ShowToolbarCommand), Key.T, ModifierKeys.Alt | ModifierKeys.Control),

                    new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand1), Key.D1, ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand2), Key.D2, ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand3), Key.D3, ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand4), Key.D4, ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand5), Key.D5, ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand6), Key.D6, ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand7), Key.D7, ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand8), Key.D8, ModifierKeys.Control | ModifierKeys.Shift),
                    new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand9), Key.D9, ModifierKeys.Control | ModifierKeys.Shift),

                    new WorkspaceCommandShortcut(typeof(Commands.ShowHelpCommand), Key.F1, ModifierKeys.None),
                },
                ToolTypes = new List<WorkspaceToolTypeShortcut>
                {
                    new WorkspaceToolTypeShortcut(ToolType.Select, Key.V),
                    new WorkspaceToolTypeShortcut(ToolType.RectangularMarquee, Key.M),
                    new WorkspaceToolTypeShortcut(ToolType.EllipticalMarquee, Key.M),
                    new WorkspaceToolTypeShortcut(ToolType.RowMarquee, Key.M),
                    new WorkspaceToolTypeShortcut(ToolType.ColumnMarquee, Key.M),
                    new WorkspaceToolTypeShortcut(ToolType.FreeHandSelection, Key.L),
                    new WorkspaceToolTypeShortcut(ToolType.RasterSelectionBrush, Key.W),
                    new WorkspaceToolTypeShortcut(ToolType.RasterFloodSelect, Key.Y),
                    new WorkspaceToolTypeShortcut(ToolType.RasterMove, Key.B),
                    new WorkspaceToolTypeShortcut(ToolType.RasterEraseBrush, Key.E),
                    new WorkspaceToolTypeShortcut(ToolType.RasterFloodFill, Key.G),
                    new WorkspaceToolTypeShortcut(ToolType.Pen, Key.O),
                    new WorkspaceToolTypeShortcut(ToolType.QuickShapeBase, Key.O),
                    new WorkspaceToolTypeShortcut(ToolType.ColourPicker, Key.I),
                    new WorkspaceToolTypeShortcut(ToolType.Pan, Key.H),
                    new WorkspaceToolTypeShortcut(ToolType.Zoom, Key.Z),
                },
                ToolKeys = CreateToolKeysShortcuts()
            };
        }

        /// <summary>
        /// The default toolbar for this workspace.
        /// </summary>
        public override System.Collections.ObjectModel.ReadOnlyCollection<WorkspaceToolbarItem> GetDefaultToolbar()
        {
            // The default toolbar has ten controls with a FlexibleSpace between each neighbouring
            // pair, nine spacers in all, for 19 entries. Every type used here also appears in the
            // 44-entry GetAvailableToolbar list. UserStatus, second in the available list, is
            // placed last here. Groups such as AlignmentPopup stand in for their individual
            // buttons, none of which is placed on the default toolbar.
            List<ToolbarControlType> items = new List<ToolbarControlType>
            {
                ToolbarControlType.WorkspaceGroup,
                ToolbarControlType.FlexibleSpace,
                ToolbarControlType.DefaultsGroup,
                ToolbarControlType.FlexibleSpace,
                ToolbarControlType.ViewModeGroup,
                ToolbarControlType.FlexibleSpace,
                ToolbarControlType.OrderGroup,
                ToolbarControlType.FlexibleSpace,
                ToolbarControlType.TransformGroup,
                ToolbarControlType.FlexibleSpace,
                ToolbarControlType.AlignmentPopup,
                ToolbarControlType.FlexibleSpace,
                ToolbarControlType.SnappingGroup,
                ToolbarControlType.FlexibleSpace,
                ToolbarControlType.OperationGroup,
                ToolbarControlType.FlexibleSpace,
                ToolbarControlType.InsertionTargetGroup,
                ToolbarControlType.FlexibleSpace,
                ToolbarControlType.UserStatus
            };

            // The same None filter as in GetAvailableToolbar. None of the 19 entries is None, so
            // all of them pass through.
            items.RemoveAll(type => type == ToolbarControlType.None);

            // Builds fresh toolbar items for these types through the same
            // WorkspaceControls.CreateControls call used for the available set, and returns them
            // read-only.
            return WorkspaceControls.CreateControls(items, this).AsReadOnly();
        }
        #endregion

        #region Tools

        /// <summary>
        /// The default tool area layout for this workspace.
        /// </summary>
        /// <returns>Ordered list of tools to display in the tools pane</returns>
        public override System.Collections.ObjectModel.ReadOnlyCollection<WorkspaceToolPaneItemId> GetDefaultTools()
        {
            // Gives the default tool pane order as 21 entries: 18 tools, then one Separator, then
            // Pan and Zoom. The Separator therefore splits the navigation tools from the
            // selection, painting and picking tools.
            return new List<WorkspaceToolPaneItemId>
            {
                WorkspaceToolPaneItemId.Select,
                WorkspaceToolPaneItemId.RectangularMarquee,
                WorkspaceToolPaneItemId.EllipticalMarquee,
                WorkspaceToolPaneItemId.RowMarquee,
                WorkspaceToolPaneItemId.ColumnMarquee,
                WorkspaceToolPaneItemId.FreeHandSelection,
                WorkspaceToolPaneItemId.RasterSelectionBrush,
                WorkspaceToolPaneItemId.RasterFloodSelect,
                WorkspaceToolPaneItemId.RasterPixel,
                WorkspaceToolPaneItemId.RasterPaintBrush,
                WorkspaceToolPaneItemId.RasterEraseBrush,
                WorkspaceToolPaneItemId.RasterFloodFill,
                WorkspaceToolPaneItemId.RasterDodgeBrush,
                WorkspaceToolPaneItemId.RasterBurnBrush,
                WorkspaceToolPaneItemId.RasterSmudgeBrush,
                WorkspaceToolPaneItemId.RasterBlurBrush,
                WorkspaceToolPaneItemId.RasterSharpenBrush,
                WorkspaceToolPaneItemId.ColourPicker,
                WorkspaceToolPaneItemId.Separator,
                WorkspaceToolPaneItemId.Pan,
                WorkspaceToolPaneItemId.Zoom,
            }.AsReadOnly();
        }

        /// <summary>
        /// All the tools available for this workspace
        /// </summary>
        /// <returns>Collection of available tools, including separators</returns>
        public override System.Collections.ObjectModel.ReadOnlyCollection<WorkspaceToolPaneItemId> GetAvailableTools()
        {
            // Holds the same 21 values as GetDefaultTools, including a single Separator, but in a
            // different order. RasterFloodSelect comes before RasterSelectionBrush here, and the
            // Separator is last rather than before Pan. A tool added to the default pane belongs
            // in this list too, since the two lists otherwise hold the same values.
            return new List<WorkspaceToolPaneItemId>
            {
                WorkspaceToolPaneItemId.Select,
                WorkspaceToolPaneItemId.RectangularMarquee,
                WorkspaceToolPaneItemId.EllipticalMarquee,
                WorkspaceToolPaneItemId.RowMarquee,
                WorkspaceToolPaneItemId.ColumnMarquee,
                WorkspaceToolPaneItemId.FreeHandSelection,
                WorkspaceToolPaneItemId.RasterFloodSelect,
                WorkspaceToolPaneItemId.RasterSelectionBrush,
                WorkspaceToolPaneItemId.RasterPixel,
                WorkspaceToolPaneItemId.RasterPaintBrush,
                WorkspaceToolPaneItemId.RasterEraseBrush,
                WorkspaceToolPaneItemId.RasterFloodFill,
                WorkspaceToolPaneItemId.RasterDodgeBrush,
                WorkspaceToolPaneItemId.RasterBurnBrush,
                WorkspaceToolPaneItemId.RasterSmudgeBrush,
                WorkspaceToolPaneItemId.RasterBlurBrush,
                WorkspaceToolPaneItemId.RasterSharpenBrush,
                WorkspaceToolPaneItemId.ColourPicker,
                WorkspaceToolPaneItemId.Pan,
                WorkspaceToolPaneItemId.Zoom,
                WorkspaceToolPaneItemId.Separator,
            }.AsReadOnly();
        }

        #endregion

        #region Persistence

        /// <summary>
        /// The current version of the tool storage information for this workspace
        /// </summary>
        /// <returns>version number</returns>
        public override int GetToolsSchema()
        {
            // Returns a fixed 0, as GetShortcutsSchema does. Only GetToolbarsSchema differs, at 2.
            return 0;
        }

        /// <summary>
        /// The current version of the toolbar storage information for this workspace
        /// </summary>
        /// <returns>version number</returns>
        public override int GetToolbarsSchema()
        {
            // A fixed 2. The three schema methods return independent constants, so changing this
            // value leaves the tools and shortcuts numbers at 0.
            return 2;
        }

        /// <summary>
        /// The current version of the keyboard shortcut storage information for this workspace
        /// </summary>
        /// <returns>version number</returns>
        public override int GetShortcutsSchema()
        {
            // A fixed 0, kept separate from the toolbar value of 2 and equal to the tools value.
            return 0;
        }
        #endregion

        /// <summary>
        /// Create a copy of this workspace including all its current settings.
        /// </summary>
        /// <returns>The clone</returns>
        public override IWorkspace Clone()
        {
            // Built with the parameterless constructor, with no property set on it before it is
            // returned.
            PixelWorkspace workspace = new PixelWorkspace();
            // The new instance is returned typed as IWorkspace rather than PixelWorkspace, so a
            // caller needing PixelWorkspace members must cast it.
            return workspace;
        }
    }
}
