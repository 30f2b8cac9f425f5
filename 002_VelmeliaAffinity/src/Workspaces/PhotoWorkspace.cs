/*
 * Describes the raster photo persona as a Workspace subclass. A block of overrides answers
 * capability questions, mostly with literal values. Builder methods produce the toolbar palette,
 * the tool pane lists, the menu tree, keyboard shortcuts and the docked window layout. Several
 * builders read flags on Application.Current, such as advanced photo features, benchmarking,
 * plugin support, GPU telemetry and edit-in-photo, and gated helpers return null when a flag is
 * off. GetDefaultMenu builds the whole tree, then patches the File and Help menus in place, and
 * OnToolsSchemaChanged uses the tools schema number to add the object selection tool to a control
 * list.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Velmelia.Affinity.Commands;
using Velmelia.Affinity.Resources;
using Velmelia.Windows.UI.Studio;
using Velmelia.Windows.UI.Studio.Controls;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Workspaces;

namespace Velmelia.Affinity.Workspaces
{
    /// <summary>
    /// Most capability members below are expression-bodied returns of literal true or false.
    /// IsAvailable, DefaultTool, AffinityId and LocalName read other members, and the large builder
    /// methods further down are where application-wide flags come into play.
    /// </summary>
    public class PhotoWorkspace : Workspace
    {
        /// <summary>
        /// Taken from the shared WorkspaceIds table rather than written as a literal. It is
        /// separate from Name, which is the hard-coded "Photo", and from LocalName, which comes
        /// from the string table.
        /// </summary>
        public override string AffinityId => WorkspaceIds.PhotoPersona;

        /// <summary>
        /// Availability is delegated to CheckAvailable with the raster product ID. The fully
        /// qualified Velmelia.Interop.Persona.Application is needed here because an unqualified
        /// Application inside this namespace resolves to Velmelia.Affinity.Application, the type
        /// whose Current instance the menu builders read.
        /// </summary>
        public override bool IsAvailable => CheckAvailable(Velmelia.Interop.Persona.Application.ProductID.Raster);

        /// <summary>
        /// Returns a Type object rather than a command instance, so creating the command is left to
        /// whoever consumes this property.
        /// </summary>
        public override Type CommandType => typeof(SwitchToPhotoWorkspaceCommand);

        /// <summary>
        /// Samplers are reported visible unconditionally; unlike DefaultTool, this does not vary
        /// with IsDefaultWorkspace.
        /// </summary>
        public override bool AreSamplersVisible => true;
        /// <summary>
        /// The starting tool depends on whether this instance is flagged as the default workspace.
        /// Both candidate tools, Pan and Select, are the first two entries in GetAvailableTools and
        /// GetDefaultTools, so whichever one is chosen is always present in the tool pane lists
        /// built here.
        /// </summary>
        public override ToolType DefaultTool
        {
            get
            {
                // IsDefaultWorkspace is read on each access of the getter, so the result follows
                // the flag's current value instead of a value captured when the object was
                // constructed.
                if (IsDefaultWorkspace)
                {
                    return ToolType.Pan;
                }
                else
                {
                    return ToolType.Select;
                }
            }
        }
        /// <summary>
        /// Returns false for this persona. The File menu's ExportDocumentCommand entry and its
        /// Control+Alt+Shift+S binding in GetDefaultShortcuts are built without reading this
        /// property.
        /// </summary>
        public override bool IsExportVisible => false;

        /// <summary>
        /// IsRasterView and SupportsPixelLayer are both true, in line with the raster product ID
        /// passed to CheckAvailable and the Raster preferred brush below.
        /// </summary>
        public override bool IsRasterView => true;

        public override bool SupportsPixelLayer => true;

        /// <summary>
        /// Name is a fixed literal while LocalName comes from the StringTable resource, so Name
        /// keeps the same value whatever text LocalName supplies.
        /// </summary>
        public override string Name => "Photo";

        public override string LocalName => StringTable.PhotoWorkspace;

        /// <summary>
        /// RequiresSecondaryCache, DrawColourContextAsLine, IsPersistent and HasMacroRestrictions
        /// are plain false returns that do not depend on any instance state.
        /// </summary>
        public override bool RequiresSecondaryCache => false;

        public override bool SupportsLayersAndMarquees => true;

        /// <summary>
        /// Raster is the preferred brush type, matching the raster paint, erase, dodge, burn, clone
        /// and healing brushes listed in GetAvailableTools.
        /// </summary>
        public override PreferredBrushType PreferredBrush => PreferredBrushType.Raster;

        public override bool DrawColourContextAsLine => false;

        /// <summary>
        /// IsPersistent is false regardless of IsDefaultWorkspace; the default-workspace flag only
        /// changes the starting tool and the toolbar branch taken.
        /// </summary>
        public override bool IsPersistent => false;

        public override bool HasMacroRestrictions => false;

        /// <summary>
        /// These text hooks take a bDefault argument, but this override returns false without
        /// consulting it. AllowTextRuler, AllowTextFramePanel and AllowTableText are therefore off
        /// here whatever default the caller passes in.
        /// </summary>
        public override bool AllowTextRuler(bool bDefault) => false;

        public override bool AllowTextFramePanel(bool bDefault) => false;

        public override bool AllowTableText(bool bDefault) => false;

        /// <summary>
        /// ShouldGenerateHistograms and the remaining bDefault hooks below return true regardless
        /// of the argument. The Histogram page is added first to the information book in
        /// GetDefaultWindowProfile and is the page selected there.
        /// </summary>
        public override bool ShouldGenerateHistograms(bool bDefault) => true;

        /// <summary>
        /// Raster selections are allowed in the layers page, consistent with PrefersPixelSelections
        /// below returning true.
        /// </summary>
        public override bool AllowsRasterSelectionInLayersPage => true;

        /// <summary>
        /// A constant true with no branch on workspace state or on the default-workspace flag.
        /// </summary>
        public override bool PrefersLinkageEditor => true;

        /// <summary>
        /// SupportsLiveFilters and SupportsLiveMasks both answer true. The Layer menu in
        /// GetDefaultMenu carries matching Live Filters and Live Mask submenus, and the Layer menu
        /// also offers live projection commands.
        /// </summary>
        public override bool SupportsLiveFilters(bool bDefault) => true;

        public override bool SupportsLiveMasks(bool bDefault) => true;

        /// <summary>
        /// Returns true for either value of bDefault, so callers get the same answer whichever
        /// default they supply.
        /// </summary>
        public override bool PrefersPixelSelections(bool bDefault) => true;

        /// <summary>
        /// History snapshots are exposed. The Document menu offers AddDocumentSnapshotCommand and a
        /// restore-snapshot submenu, the Layer menu offers a new-layer-from-snapshot submenu, and
        /// the optimisation book holds a Snapshots page.
        /// </summary>
        public override bool ExposeHistorySnapshots(bool bDefault) => true;

        /// <summary>
        /// Returns the workspace's available toolbar options
        /// </summary>
        /// <returns>Available Toolbar State</returns>
        public override ReadOnlyCollection<WorkspaceToolbarItem> GetAvailableToolbar()
        {
            // A palette of control types. Every control type used by GetDefaultToolbar also
            // appears here, alongside single-command entries such as the flip, rotate, align,
            // distribute, space and boolean geometry buttons, plus FlexibleSpace and Space
            // spacers.
            List<ToolbarControlType> item = new List<ToolbarControlType>
            {
                ToolbarControlType.WorkspaceGroup,
                ToolbarControlType.UserStatus,
                ToolbarControlType.DefaultsGroup,
                ToolbarControlType.OrderGroup,
                ToolbarControlType.AlignmentPopup,
                ToolbarControlType.DistributeGroup,
                ToolbarControlType.SpaceGroup,
                ToolbarControlType.InsertionTargetGroup,
                ToolbarControlType.ForwardOne,
                ToolbarControlType.BackOne,
                ToolbarControlType.MoveToFront,
                ToolbarControlType.MoveToBack,
                ToolbarControlType.QuickMaskPopup,
                ToolbarControlType.PixelSelectionGroup,
                ToolbarControlType.SelectAllPixels,
                ToolbarControlType.DeselectPixels,
                ToolbarControlType.InvertPixelSelection,
                ToolbarControlType.AutoEnhanceGroup,
                ToolbarControlType.AutoLevels,
                ToolbarControlType.AutoContrast,
                ToolbarControlType.AutoColours,
                ToolbarControlType.AutoWhiteBalance,
                ToolbarControlType.SnappingGroup,
                ToolbarControlType.ShowAssistantOptions,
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
                ToolbarControlType.Add,
                ToolbarControlType.Subtract,
                ToolbarControlType.Intersect,
                ToolbarControlType.Combine,
                ToolbarControlType.Divide,
                ToolbarControlType.OperationGroup,
                ToolbarControlType.FlexibleSpace,
                ToolbarControlType.Space,
            };

            // Drops every ToolbarControlType.None entry so that CreateControls receives only
            // concrete control types. Both branches of GetDefaultToolbar apply the same filtering
            // step.
            item.RemoveAll((ToolbarControlType type) => type == ToolbarControlType.None);

            // CreateControls receives this workspace together with the filtered type list. The
            // result is wrapped read-only, so callers cannot add or remove entries through the
            // returned collection.
            return WorkspaceControls.CreateControls(item, this).AsReadOnly();
        }

        /// <summary>
        /// Returns the workspace's available tools
        /// </summary>
        /// <returns>Available Tools State</returns>
        public override ReadOnlyCollection<WorkspaceToolPaneItemId> GetAvailableTools()
        {
            // The tool pane palette, grouped by blank lines: navigation and picking, selection,
            // painting and retouching, vector and measuring, shape flyout, text, deformation,
            // zoom, filter effects, individual shapes, and a closing Separator. Every identifier
            // in GetDefaultTools also appears here, although RasterCrop and PickerFlyout come in
            // the opposite order.
            return (new List<WorkspaceToolPaneItemId>
            {
                WorkspaceToolPaneItemId.Pan,
                WorkspaceToolPaneItemId.Select,
                WorkspaceToolPaneItemId.RasterCrop,
                WorkspaceToolPaneItemId.PickerFlyout,
                WorkspaceToolPaneItemId.ColourPicker,
                WorkspaceToolPaneItemId.FormatDropper,

                WorkspaceToolPaneItemId.ObjectSelection,
                WorkspaceToolPaneItemId.RasterSelectionBrush,
                WorkspaceToolPaneItemId.RasterFloodSelect,
                WorkspaceToolPaneItemId.MarqueeFlyout,
                WorkspaceToolPaneItemId.RectangularMarquee,
                WorkspaceToolPaneItemId.EllipticalMarquee,
                WorkspaceToolPaneItemId.ColumnMarquee,
                WorkspaceToolPaneItemId.RowMarquee,
                WorkspaceToolPaneItemId.FreeHandSelection,

                WorkspaceToolPaneItemId.RasterFloodFill,
                WorkspaceToolPaneItemId.RasterGradient,
                WorkspaceToolPaneItemId.ColourBrushFlyout,
                WorkspaceToolPaneItemId.RasterPaintBrush,
                WorkspaceToolPaneItemId.RasterColourReplacementBrush,
                WorkspaceToolPaneItemId.RasterPixel,
                WorkspaceToolPaneItemId.RasterPaintMixerBrush,
                WorkspaceToolPaneItemId.EraseFlyout,
                WorkspaceToolPaneItemId.RasterEraseBrush,
                WorkspaceToolPaneItemId.RasterBackgroundEraseBrush,
                WorkspaceToolPaneItemId.RasterFloodErase,
                WorkspaceToolPaneItemId.AdjustmentBrushFlyout,
                WorkspaceToolPaneItemId.RasterDodgeBrush,
                WorkspaceToolPaneItemId.RasterBurnBrush,
                WorkspaceToolPaneItemId.RasterSpongeBrush,
                WorkspaceToolPaneItemId.RasterCloneBrush,
                WorkspaceToolPaneItemId.RasterUndoBrush,
                WorkspaceToolPaneItemId.SharpenBlurBrushFlyout,
                WorkspaceToolPaneItemId.RasterBlurBrush,
                WorkspaceToolPaneItemId.RasterSharpenBrush,
                WorkspaceToolPaneItemId.RasterMedianBrush,
                WorkspaceToolPaneItemId.RasterSmudgeBrush,
                WorkspaceToolPaneItemId.HealFlyout,
                WorkspaceToolPaneItemId.RasterHealingBrush,
                WorkspaceToolPaneItemId.Patch,
                WorkspaceToolPaneItemId.BlemishRemoval,
                WorkspaceToolPaneItemId.RasterInpaintingBrush,
                WorkspaceToolPaneItemId.RedEyeRemoval,

                WorkspaceToolPaneItemId.PenNodeFlyout,
                WorkspaceToolPaneItemId.Pen,
                WorkspaceToolPaneItemId.Node,
                WorkspaceToolPaneItemId.PlaceImage,
                WorkspaceToolPaneItemId.Measure,
                WorkspaceToolPaneItemId.Area,

                WorkspaceToolPaneItemId.ShapeFlyout,

                WorkspaceToolPaneItemId.TextFlyout,
                WorkspaceToolPaneItemId.ArtText,
                WorkspaceToolPaneItemId.FrameText,

                WorkspaceToolPaneItemId.DeformationFlyout,
                WorkspaceToolPaneItemId.MeshWarp,
                WorkspaceToolPaneItemId.PerspectiveEffect,

                WorkspaceToolPaneItemId.Zoom,

                WorkspaceToolPaneItemId.GaussianEffect,
                WorkspaceToolPaneItemId.DiffuseGlowEffect,
                WorkspaceToolPaneItemId.BoxEffect,
                WorkspaceToolPaneItemId.MotionBlurEffect,
                WorkspaceToolPaneItemId.RadialBlurEffect,
                WorkspaceToolPaneItemId.ZoomBlurEffect,
                WorkspaceToolPaneItemId.LensBlurEffect,
                WorkspaceToolPaneItemId.DepthOfFieldEffect,
                WorkspaceToolPaneItemId.FieldBlurEffect,
                WorkspaceToolPaneItemId.MaximumEffect,
                WorkspaceToolPaneItemId.MinimumEffect,
                WorkspaceToolPaneItemId.MedianEffect,
                WorkspaceToolPaneItemId.DustAndScratchEffect,
                WorkspaceToolPaneItemId.CustomBlurEffect,
                WorkspaceToolPaneItemId.UnsharpMaskEffect,
                WorkspaceToolPaneItemId.ClarityEffect,
                WorkspaceToolPaneItemId.HighPassEffect,
                WorkspaceToolPaneItemId.DeformEffect,
                WorkspaceToolPaneItemId.TwirlEffect,
                WorkspaceToolPaneItemId.PinchPunchEffect,
                WorkspaceToolPaneItemId.SphereEffect,
                WorkspaceToolPaneItemId.RippleEffect,
                WorkspaceToolPaneItemId.LensDistortionEffect,
                WorkspaceToolPaneItemId.LensCorrectionEffect,
                WorkspaceToolPaneItemId.PixelateEffect,
                WorkspaceToolPaneItemId.DisplacementMapEffect,
                WorkspaceToolPaneItemId.ShearEffect,
                WorkspaceToolPaneItemId.MirrorEffect,
                WorkspaceToolPaneItemId.EquationTransformEffect,
                WorkspaceToolPaneItemId.ProceduralTexture,
                WorkspaceToolPaneItemId.DenoiseEffect,
                WorkspaceToolPaneItemId.NoiseEffect,
                WorkspaceToolPaneItemId.DiffuseEffect,
                WorkspaceToolPaneItemId.PerlinNoiseEffect,
                WorkspaceToolPaneItemId.DefringeEffect,
                WorkspaceToolPaneItemId.EmbossEffect,
                WorkspaceToolPaneItemId.VignetteEffect,
                WorkspaceToolPaneItemId.RemoveVignetteEffect,
                WorkspaceToolPaneItemId.FrequencySeparationEffect,
                WorkspaceToolPaneItemId.ApplyImageEffect,
                WorkspaceToolPaneItemId.LightingEffect,
                WorkspaceToolPaneItemId.AffineEffect,
                WorkspaceToolPaneItemId.ShadowsHighlightsEffect,
                WorkspaceToolPaneItemId.HazeRemovalEffect,
                WorkspaceToolPaneItemId.HalftoneEffect,

                WorkspaceToolPaneItemId.ShapeRectangle,
                WorkspaceToolPaneItemId.ShapeEllipse,
                WorkspaceToolPaneItemId.ShapeRoundedRectangle,
                WorkspaceToolPaneItemId.ShapeTriangle,
                WorkspaceToolPaneItemId.ShapeDiamond,
                WorkspaceToolPaneItemId.ShapeTrapezoid,
                WorkspaceToolPaneItemId.ShapePolygon,
                WorkspaceToolPaneItemId.ShapeStar,
                WorkspaceToolPaneItemId.ShapeDoubleStar,
                WorkspaceToolPaneItemId.ShapeSquareStar,
                WorkspaceToolPaneItemId.ShapePie,
                WorkspaceToolPaneItemId.ShapeDonut,
                WorkspaceToolPaneItemId.ShapeArrow,
                WorkspaceToolPaneItemId.ShapeCog,
                WorkspaceToolPaneItemId.ShapeCloud,
                WorkspaceToolPaneItemId.ShapeCalloutRoundRect,
                WorkspaceToolPaneItemId.ShapeCalloutEllipse,
                WorkspaceToolPaneItemId.ShapeCrescent,
                WorkspaceToolPaneItemId.ShapeSegment,
                WorkspaceToolPaneItemId.ShapeTear,
                WorkspaceToolPaneItemId.ShapeHeart,
                WorkspaceToolPaneItemId.ShapeSpiral,
                WorkspaceToolPaneItemId.ShapeQRCode,
                WorkspaceToolPaneItemId.ShapeCat,

                WorkspaceToolPaneItemId.Separator,
            }).AsReadOnly();
        }

        /// <summary>
        /// The tools, toolbars and shortcuts schemas are reported separately. OnToolsSchemaChanged
        /// at the end of the class tests for GetToolsSchema returning 1, so changing this number
        /// changes whether that step runs.
        /// </summary>
        public override int GetToolsSchema()
        {
            return 1;
        }

        /// <summary>
        /// The toolbar schema is reported as 2, independent of the tools schema. No method in this
        /// class reads it.
        /// </summary>
        public override int GetToolbarsSchema()
        {
            return 2;
        }

        /// <summary>
        /// The shortcut schema is reported as 0. GetDefaultShortcuts builds its lists without
        /// consulting it.
        /// </summary>
        public override int GetShortcutsSchema()
        {
            return 0;
        }

        /// <summary>
        /// Starts from the base set of tool types and makes sure ObjectSelection is included. This
        /// is the same tool that OnToolsSchemaChanged inserts into an existing control list.
        /// </summary>
        public override IEnumerable<ToolType> GetToolTypes()
        {
            // The type pattern fails for a null result and for any sequence that is not a
            // HashSet<ToolType>. In either case a new empty set is used, so entries from a
            // non-HashSet base sequence are not carried over.
            if (!(base.GetToolTypes() is HashSet<ToolType> result))
            {
                // A fresh set is used when the base result cannot be extended in place. The method
                // still returns a set that contains at least ObjectSelection.
                result = new HashSet<ToolType>();
            }
            // When the base returned a HashSet, this Add changes that same object rather than a
            // copy. HashSet.Add ignores a value that is already present, so repeated calls never
            // duplicate ObjectSelection.
            result.Add(ToolType.ObjectSelection);
            // Returned as an IEnumerable, so callers see a set without duplicates whose
            // enumeration order is not defined by insertion.
            return result;
        }

        /// <summary>
        /// Gets the default menu
        /// </summary>
        /// <returns>Default menu</returns>
        public override ReadOnlyCollection<WorkspaceMenuItem> GetDefaultMenu()
        {
            // The menu is one collection initializer with eleven top-level entries, in order:
            // File, Edit, Text, Document, Layer, Select, Arrange, Filters, View, Window and Help.
            // Text, Filters, Window and Help come from helper methods. Nested List initializers
            // build the submenus. Helpers such as CreateAdvancedPhotoMenuItem and
            // CreateEditInPhotoCommand return null when their flag is off, and that null is stored
            // as an element of the list.
            var menuList = new List<WorkspaceMenuItem>()
            {
                #region File

                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_File, new List<WorkspaceMenuItem>()
                {
                    CreatePersonasMenu(),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(NewDocumentCommand)),
                    new WorkspaceMenuItem(typeof(PasteToNewDocumentCommand)),
                    new WorkspaceMenuItem(typeof(NewDocumentFromLastPresetCommand)),
                    new WorkspaceMenuSeparator(),
                    CreateAdvancedPhotoMenuItem(new WorkspaceMenuItem(typeof(NewPanoramaDocumentCommand))),
                    CreateAdvancedPhotoMenuItem(new WorkspaceMenuItem(typeof(NewStackDocumentCommand))),
                    CreateAdvancedPhotoMenuItem(new WorkspaceMenuItem(typeof(NewHDRMergeDocumentCommand))),
                    CreateAdvancedPhotoMenuItem(new WorkspaceMenuItem(typeof(NewFocusMergeDocumentCommand))),
                    CreateAdvancedPhotoMenuItem(new WorkspaceMenuItem(typeof(NewAstrophotographyStackDocumentCommand))),
                    CreateAdvancedPhotoMenuItem(new WorkspaceMenuItem(typeof(NewBatchJobCommand))),
                    CreateAdvancedPhotoMenuItem(new WorkspaceMenuSeparator()),
                    new WorkspaceMenuItem(typeof(OpenDocumentCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_OpenRecent, new List<WorkspaceMenuItem>()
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
                    new WorkspaceMenuItem(typeof(EditInDesignerCommand)),
                    CreateEditInPublisherCommand(),
                    CreateEditInPhotoCommand(),
                    new WorkspaceMenuItem(typeof(OpenFolderInExplorerCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(PlaceFileCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_PlacementPolicy, new List<WorkspaceMenuItem>()
                    {
                        new WorkspaceMenuItem(typeof(PlacementPolicyEmbeddedCommand)),
                        new WorkspaceMenuItem(typeof(PlacementPolicyLinkedCommand)),
                    }),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(ExportDocumentCommand)),
                    new WorkspaceMenuItem(typeof(Export3DLutCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(ExportTemplateCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(ImportICCProfileCommand)),
                    new WorkspaceMenuItem(typeof(ImportContentCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(PrintDocumentCommand)),
                    new WorkspaceMenuSeparator(),
                    CreateSendDocumentToPeerCommand(),
                    new WorkspaceMenuDynamicSeparator(),
                    CreateSignOutAndExitCommand(),
                    new WorkspaceMenuItem(typeof(ExitCommand)),
                }),

                #endregion
                #region Edit

                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Edit, new List<WorkspaceMenuItem>()
                {
                    new DynamicWorkspaceMenuItem(typeof(UndoCommand)),
                    new DynamicWorkspaceMenuItem(typeof(RedoCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(CutCommand)),
                    new WorkspaceMenuItem(typeof(CopyCommand)),
                    new WorkspaceMenuItem(typeof(CopyMergedCommand)),
                    new WorkspaceMenuItem(typeof(PasteCommand)),
                    new WorkspaceMenuItem(typeof(PasteSpecialCommand)),
                    new WorkspaceMenuItem(typeof(PasteStyleCommand)),
                    new WorkspaceMenuItem(typeof(PasteFXCommand)),
                    new WorkspaceMenuItem(typeof(PasteInsideCommand)),
                    new WorkspaceMenuItem(typeof(PasteWithoutFormatCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(SetRasterFillToolCommand)),
                    new WorkspaceMenuItem(typeof(SetRasterFillPrimaryCommand)),
                    new WorkspaceMenuItem(typeof(SetRasterFillSecondaryCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(SetMatteToolCommand)),
                    new WorkspaceMenuItem(typeof(InpaintCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Defaults, new List<WorkspaceMenuItem>()
                    {
                        new WorkspaceMenuItem(typeof(SynchroniseFromSelectionCommand)),
                        new WorkspaceMenuItem(typeof(SaveDefaultsCommand)),
                        new WorkspaceMenuItem(typeof(RevertDefaultsCommand)),
                        new WorkspaceMenuItem(typeof(FactoryResetDefaultsCommand)),
                    }),
                    new WorkspaceMenuItem(typeof(CreateStyleCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(PreferencesCommand))
                }),

                #endregion
                #region Text

                CreateTextMenu(),

                #endregion
                #region Document

                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Document, new List<WorkspaceMenuItem>()
                {
                    new WorkspaceMenuItem(typeof(AddDocumentSnapshotCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_RestoreSnapshot, new List<WorkspaceMenuItem>()
                    {
                        new WorkspaceRestoreSnapshotMenuItems()
                    }),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(ConvertICCProfileCommand)),
                    new WorkspaceMenuItem(typeof(AssignICCProfileCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(ResizeDocumentCommand)),
                    new WorkspaceMenuItem(typeof(ResizeCanvasCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(ResizePixelArtDocumentCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(MarginsCommand)),
                    new WorkspaceMenuItem(typeof(TransparentBackgroundCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(ClipCanvasCommand)),
                    new WorkspaceMenuItem(typeof(UnclipCanvasCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(RotateCanvasClockwiseCommand)),
                    new WorkspaceMenuItem(typeof(RotateCanvasAnticlockwiseCommand)),
                    new WorkspaceMenuItem(typeof(FlipCanvasHorizontalCommand)),
                    new WorkspaceMenuItem(typeof(FlipCanvasVerticalCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(FlattenCommand)),
                }),

                #endregion
                #region Layer

                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Layer, new List<WorkspaceMenuItem>()
                {
                    new DynamicWorkspaceMenuItem(typeof(FadeRewindCommand)),
                    new WorkspaceMenuItem(typeof(InvertPixelsCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_NewRasterLayer, typeof(NewPixelLayerCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_NewLayerFromSnapshot, new List<WorkspaceMenuItem>()
                    {
                        new WorkspaceLayerFromSnapshotMenuItem()
                    }),
                    new WorkspaceMenuItem(typeof(RenameLayerCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(NewGroupLayerCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(NewFillPixelLayerCommand)),
                    new WorkspaceMenuItem(typeof(NewPatternPixelLayerCommand)),
                    new WorkspaceMenuItem(typeof(NewPatternPixelLayerFromSelectionCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_NewAdjustmentLayer, new List<WorkspaceMenuItem>()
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
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_LiveFilters, new List<WorkspaceMenuItem>()
                    {
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Blur, new List<WorkspaceMenuItem>()
                        {
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_GaussianBlurLiveFilter, typeof(AddGaussianLiveFilterCommand)),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_BoxBlurLiveFilter, typeof(AddBoxLiveFilterCommand)),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_MedianBlurLiveFilter, typeof(AddMedianLiveFilterCommand)),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_BilateralBlurLiveFilter, typeof(AddBilateralLiveFilterCommand)),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_MotionBlurLiveFilter, typeof(AddMotionBlurLiveFilterCommand)),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_RadialBlurLiveFilter, typeof(AddRadialBlurLiveFilterCommand)),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_LensBlurLiveFilter, typeof(AddLensBlurLiveFilterCommand)),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DepthOfFieldLiveFilter, typeof(AddDepthOfFieldLiveFilterCommand)),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_FieldBlurLiveFilter, typeof(AddFieldBlurLiveFilterCommand)),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DiffuseGlowLiveFilter, typeof(AddDiffuseGlowLiveFilterCommand)),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_MaximumLiveFilter, typeof(AddMaximumLiveFilterCommand)),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_MinimumLiveFilter, typeof(AddMinimumLiveFilterCommand)),
                        }),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Sharpen, new List<WorkspaceMenuItem>()
                        {
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_ClarityLiveFilter, typeof(AddNewClarityLiveFilterCommand)),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_UnsharpMaskLiveFilter, typeof(AddUnsharpMaskLiveFilterCommand)),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_HighPassLiveFilter, typeof(AddHighPassLiveFilterCommand)),
                        }),
                        CreateDistortMenuItem(),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Noise, new List<WorkspaceMenuItem>()
                        {
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DenoiseLiveFilter, typeof(AddNoiseReductionLiveFilterCommand)),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_AddNoiseLiveFilter, typeof(AddNoiseLiveFilterCommand)),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DiffuseLiveFilter, typeof(AddDiffuseLiveFilterCommand)),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DustAndScratchesLiveFilter, typeof(AddDustAndScratchLiveFilterCommand)),
                        }),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Colours, new List<WorkspaceMenuItem>()
                        {
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_HalftoneLiveFilter, typeof(AddHalftoneLiveFilterCommand)),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_VignetteLiveFilter, typeof(AddVignetteLiveFilterCommand)),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DefringeLiveFilter, typeof(AddDefringeLiveFilterCommand)),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_VoronoiLiveFilter, typeof(AddVoronoiLiveFilterCommand)),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_ProceduralTextureLiveFilter, typeof(AddProceduralTextureLiveFilterCommand)),
                        }),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_LightingLiveFilter, typeof(AddLightingLiveFilterCommand)),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_ShadowsHighlightsLiveFilter, typeof(AddNewShadowsHighlightsLiveFilterCommand)),

                    }),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(NewMaskPixelLayerCommand)),
                    new WorkspaceMenuItem(typeof(NewEmptyMaskPixelLayerCommand)),
                    new WorkspaceMenuItem(typeof(NewCompoundMaskPixelLayerCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_LiveMask, new List<WorkspaceMenuItem>()
                    {
                        new WorkspaceMenuItem(typeof(NewIntensityRangeMaskPixelLayerCommand)),
                        new WorkspaceMenuItem(typeof(NewHueRangeMaskPixelLayerCommand)),
                        new WorkspaceMenuItem(typeof(NewBandpassMaskPixelLayerCommand)),
                    }),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_LiveProjection, new List<WorkspaceMenuItem>()
                    {
                        new WorkspaceMenuItem(typeof(RemoveLiveProjectionCommand)),
                        new WorkspaceMenuItem(typeof(EditLiveProjectionCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(LiveEquirectangularProjectionCommand)),
                        new WorkspaceMenuItem(typeof(LivePerspectiveProjectionCommand)),
                    }),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(DeleteObjectsCommand)),
                    new WorkspaceMenuItem(typeof(DuplicateObjectsIgnorePixelSelectionCommand)),
                    new WorkspaceMenuItem(typeof(DuplicateLinkedWithPhotoInterfaceCommand)),
                    new WorkspaceMenuItem(typeof(DuplicateObjectsCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(LockCommand)),
                    new WorkspaceMenuItem(typeof(UnlockCommand)),
                    new WorkspaceMenuItem(typeof(UnlockAllCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(HideOthersCommand)),
                    new WorkspaceMenuItem(typeof(ShowOthersCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(HideCommand)),
                    new WorkspaceMenuItem(typeof(ShowCommand)),
                    new WorkspaceMenuItem(typeof(ShowAllCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(FindInLayerPanelCommand)),
                    new WorkspaceMenuItem(typeof(CollapseAllInLayerPanelCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(MergeDownCommand)),
                    new WorkspaceMenuItem(typeof(MergeSelectedCommand)),
                    new WorkspaceMenuItem(typeof(MergeVisibleCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(RasteriseAndTrimCommand)),
                    new WorkspaceMenuItem(typeof(RasteriseCommand)),
                    new WorkspaceMenuItem(typeof(RasteriseToMaskCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Geometry, new List<WorkspaceMenuItem>()
                    {
                        new WorkspaceMenuItem(typeof(AddCommand)),
                        new WorkspaceMenuItem(typeof(SubtractCommand)),
                        new WorkspaceMenuItem(typeof(IntersectCommand)),
                        new WorkspaceMenuItem(typeof(CombineCommand)),
                        new WorkspaceMenuItem(typeof(DivideCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Geometry_Compound, new List<WorkspaceMenuItem>()
                        {
                            new WorkspaceMenuItem(typeof(CompoundAddCommand)),
                            new WorkspaceMenuItem(typeof(CompoundSubtractCommand)),
                            new WorkspaceMenuItem(typeof(CompoundIntersectCommand)),
                            new WorkspaceMenuItem(typeof(CompoundCombineCommand)),
                            new WorkspaceMenuItem(typeof(CompoundDivideCommand)),
                        }),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(MergeCurvesCommand)),
                        new WorkspaceMenuItem(typeof(SeparateCurvesCommand)),
                        new WorkspaceMenuSeparator(),
                        new WorkspaceMenuItem(typeof(FillHolesCommand)),
                        new WorkspaceMenuItem(typeof(RemoveInnerCurvesCommand)),
                    }),
                    new WorkspaceMenuItem(typeof(ConvertToCurvesCommand)),
                    new WorkspaceMenuItem(typeof(ConvertToTextPathCommand)),
                    new WorkspaceMenuItem(typeof(MaskToBelowCommand)),
                    new WorkspaceMenuItem(typeof(RefineMaskCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_LayerColourTag, "TagLayerMenuItemHeaderTemplate", new List<WorkspaceMenuItem>()
                    {
                        new WorkspaceTagMenuItem(typeof(LayerTagColourCommandClear), new System.Windows.Media.SolidColorBrush()),
                        new WorkspaceTagMenuItem(typeof(LayerTagColourCommandRed), new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(0xb0, 0x42, 0x3f))),
                        new WorkspaceTagMenuItem(typeof(LayerTagColourCommandOrange), new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(0xa5, 0x62, 0xa))),
                        new WorkspaceTagMenuItem(typeof(LayerTagColourCommandYellow), new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(0xaa, 0x89, 0xa))),
                        new WorkspaceTagMenuItem(typeof(LayerTagColourCommandGreen), new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(0x5f, 0x82, 0x3c))),
                        new WorkspaceTagMenuItem(typeof(LayerTagColourCommandBlue), new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(0x52, 0x6f, 0x99))),
                        new WorkspaceTagMenuItem(typeof(LayerTagColourCommandPurple), new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(0x71, 0x55, 0xa0))),
                        new WorkspaceTagMenuItem(typeof(LayerTagColourCommandGrey), new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(0x6a, 0x6a, 0x6a))),
                    }),
                }),

                #endregion
                #region Select

                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Select, new List<WorkspaceMenuItem>()
                {
                    new WorkspaceMenuItem(typeof(SelectAllCommand)),
                    new WorkspaceMenuItem(typeof(DeselectCommand)),
                    new WorkspaceMenuItem(typeof(ReselectPixelsCommand)),
                    new WorkspaceMenuItem(typeof(InvertPixelSelectionCommand)),
                    new WorkspaceMenuItem(typeof(CreatePixelSelectionFromObjectCommand)),
                    new WorkspaceMenuItem(typeof(CreatePixelSelectionFromObjectIntensityCommand)),
                    new WorkspaceMenuItem(typeof(CreatePixelSelectionFromObjectAndDeleteCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_SaveSelection, new List<WorkspaceMenuItem>()
                    {
                        new WorkspaceMenuItem(typeof(SavePixelSelectionAsSpareChannelCommand)),
                        new WorkspaceMenuItem(typeof(SavePixelSelectionAsFileCommand)),
                    }),
                    new WorkspaceMenuItem(typeof(LoadPixelSelectionFromFileCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(CycleSelectionBoxCommand)),
                    new WorkspaceMenuItem(typeof(SetSelectionBoxCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(SelectAllLayersCommand)),
                    new WorkspaceMenuItem(typeof(DeselectLayersCommand)),
                    new WorkspaceMenuItem(typeof(SelectNextLayerCommand)),
                    new WorkspaceMenuItem(typeof(SelectPreviousLayerCommand)),
                    new WorkspaceMenuItem(typeof(SelectParentLayerCommand)),
                    new WorkspaceMenuItem(typeof(SelectTopLayerCommand)),
                    new WorkspaceMenuItem(typeof(SelectBottomLayerCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(SelectSubjectCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_ColourRange, new List<WorkspaceMenuItem>()
                    {
                        new WorkspaceMenuItem(typeof(SelectRedsCommand)),
                        new WorkspaceMenuItem(typeof(SelectGreensCommand)),
                        new WorkspaceMenuItem(typeof(SelectBluesCommand)),
                    }),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_TonalRange, new List<WorkspaceMenuItem>()
                    {
                        new WorkspaceMenuItem(typeof(SelectMidtonesCommand)),
                        new WorkspaceMenuItem(typeof(SelectShadowsCommand)),
                        new WorkspaceMenuItem(typeof(SelectHighlightsCommand)),
                    }),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_AlphaRange, new List<WorkspaceMenuItem>()
                    {
                        new WorkspaceMenuItem(typeof(SelectFullyTransparentPixelsCommand)),
                        new WorkspaceMenuItem(typeof(SelectPartiallyTransparentPixelsCommand)),
                        new WorkspaceMenuItem(typeof(SelectOpaquePixelsCommand)),
                    }),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_SelectSampledColour, typeof(SetRasterNodeToolCommand), ToolType.SelectSampledColour),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_GrowShrink, typeof(SetGrowShrinkSelectionToolCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Feather, typeof(SetFeatherSelectionToolCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Smooth, typeof(SetSmoothSelectionToolCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Refine, typeof(SetRefineSelectionToolCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Outline, typeof(SetOutlineSelectionToolCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(EditSelectionAsLayerCommand)),
                }),

                #endregion
                #region Arrange

                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Arrange, new List<WorkspaceMenuItem>()
                {
                    new WorkspaceMenuItem(typeof(GroupNodesCommand)),
                    new WorkspaceMenuItem(typeof(StackGroupNodesCommand)),
                    new WorkspaceMenuItem(typeof(UngroupNodesCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(MoveToFrontCommand)),
                    new WorkspaceMenuItem(typeof(ForwardOneCommand)),
                    new WorkspaceMenuItem(typeof(BackOneCommand)),
                    new WorkspaceMenuItem(typeof(MoveToBackCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(MoveInsideCommand)),
                    new WorkspaceMenuItem(typeof(MoveOutsideCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(AlignLeftCommand)),
                    new WorkspaceMenuItem(typeof(AlignCentreCommand)),
                    new WorkspaceMenuItem(typeof(AlignRightCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(AlignTopCommand)),
                    new WorkspaceMenuItem(typeof(AlignMiddleCommand)),
                    new WorkspaceMenuItem(typeof(AlignBottomCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(AlignLayersByStarsCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(FlipHorizontalCommand)),
                    new WorkspaceMenuItem(typeof(FlipVerticalCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Rotate90Clockwise, typeof(RotateClockwiseCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Rotate90Anticlockwise, typeof(RotateAnticlockwiseCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_InsertionDefault, typeof(InsertTargetDefaultCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_InsertionBehind, typeof(InsertTargetBehindCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_InsertionTop, typeof(InsertTargetTopCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_InsertionInside, typeof(InsertTargetInsideCommand)),
                }),

                #endregion
                #region Filters

                CreateFiltersMenu(),

                #endregion
                #region View

                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_View, new List<WorkspaceMenuItem>()
                {
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Zoom, new List<WorkspaceMenuItem>()
                    {
                        new WorkspaceMenuItem(typeof(ZoomInCommand)),
                        new WorkspaceMenuItem(typeof(ZoomOutCommand)),
                        new WorkspaceMenuItem(typeof(ZoomToFitCommand)),
                        new WorkspaceMenuItem(typeof(ZoomToWidthCommand)),
                        new WorkspaceMenuItem(typeof(ZoomTo100Command)),
                        new WorkspaceMenuItem(typeof(ZoomTo200Command)),
                        new WorkspaceMenuItem(typeof(ZoomTo400Command)),
                        new WorkspaceMenuItem(typeof(ZoomTo800Command)),
                        new WorkspaceMenuItem(typeof(ZoomToActualSizeCommand)),
                        new WorkspaceMenuItem(typeof(ZoomToPixelSizeCommand)),
                    }),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(RotateLeftCommand)),
                    new WorkspaceMenuItem(typeof(RotateRightCommand)),
                    new WorkspaceMenuItem(typeof(ResetRotationCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(ToggleMarginsCommand)),
                    new WorkspaceMenuItem(typeof(ToggleGuidesCommand)),
                    new WorkspaceMenuItem(typeof(ToggleGridCommand)),
                    new WorkspaceMenuItem(typeof(TogglePixelGridCommand)),
                    new WorkspaceMenuItem(typeof(TogglePixelSelectionCommand)),
                    new WorkspaceMenuItem(typeof(ToggleColumnGuidesCommand)),
                    CreateToggleHideAllGuidesCommand(),
                    new WorkspaceMenuItem(typeof(ToggleRulersCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(ToggleLockGuidesCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(ShowSnappingManagerCommand)),
                    new WorkspaceMenuItem(typeof(ShowGuidesManagerCommand)),
                    new WorkspaceMenuItem(typeof(ShowGridAndAxisManagerCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(typeof(NewViewCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Views, new List<WorkspaceMenuItem>()
                    {
                        new WorkspaceViewsMenuItem()
                    }),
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

                #endregion
                #region Window

                CreateWindowMenu(),

                #endregion
                #region Help

                CreateHelpMenu(),

                #endregion
            };

            // Add the benchmark document item when benchmarking is allowed
            if (Velmelia.Affinity.Application.Current.AllowBenchmark)
            {
                // menuList[0] is the File menu because File is the first initializer entry.
                // Inserting at index 0 puts the benchmark document command above the Personas
                // submenu. Example: File items [Personas, separator, New…] become [Benchmark
                // document, separator, Personas, separator, New…] after both inserts.
                menuList[0].Items.Insert(0, new WorkspaceMenuItem(typeof(BenchmarkDocumentCommand)));
                // Index 1 is correct only because the command already sits at 0. Running these two
                // inserts in the opposite order would place the separator after Personas rather
                // than between the benchmark entry and Personas.
                menuList[0].Items.Insert(1, new WorkspaceMenuSeparator());
            }

            // Find walks the whole tree, not just the top level, and returns the first item whose
            // Text equals the Help string. A null result skips the Help insertion entirely.
            var helpMenu = Find(menuList, StringTable.Workspace_MenuItem_Help);
            if (helpMenu != null)
            {
                // Find the Show User status index
                for (int i = 0; i < helpMenu.Items.Count; i++)
                {
                    // The index is kept rather than using foreach, because the insert below needs
                    // the position and changes the list during the loop.
                    var item = helpMenu.Items[i];
                    // The null-conditional stops items with a null Command from throwing; for them
                    // the comparison is null == typeof(...), which is false. Comparing exact types
                    // means a subclass of ShowUserStatusCommand would not match.
                    if (item.Command?.GetType() == typeof(ShowUserStatusCommand))
                    {
                        // Inserting at i shifts ShowUserStatus to i + 1, so BenchmarkCommand ends
                        // up directly above it. Example: [About, ShowUserStatus, Help] becomes
                        // [About, Benchmark, ShowUserStatus, Help]. This insert runs whenever the
                        // Help menu and the status item are found; the AllowBenchmark check above
                        // covers only the File entry.
                        helpMenu.Items.Insert(i, new WorkspaceMenuItem(typeof(BenchmarkCommand)));
                        // The break is required. After the insert, ShowUserStatus sits at i + 1,
                        // so the loop would match it again on the next pass and keep inserting
                        // BenchmarkCommand while Count grows, never reaching the end.
                        break;
                    }
                }
            }

            // AsReadOnly wraps only the top-level list. Submenu contents are reached through each
            // item's Items, which the inserts above have already changed.
            return menuList.AsReadOnly();
        }

        /// <summary>
        /// A depth-first, pre-order search: each item is tested before its children, and the first
        /// match wins. An earlier submenu with the same text as a later top-level menu would
        /// therefore be returned instead. Text is compared with string ==, which is an ordinal,
        /// case-sensitive comparison.
        /// </summary>
        private WorkspaceMenuItem Find(IList<WorkspaceMenuItem> items, string text)
        {
            // A null list ends this branch of the recursion, so items whose Items collection is
            // null are simply skipped.
            if (items != null)
            {
                // Sibling order is kept: a whole earlier subtree is searched before the next
                // sibling is looked at.
                foreach (var item in items)
                {
                    if (item.Text == text)
                    {
                        // Returns on the first exact text match without searching that item's
                        // children.
                        return item;
                    }
                    // Recursion descends into the item's children. A non-null result is passed
                    // straight back up, so the search stops at the first hit at any depth.
                    var result = Find(item.Items, text);
                    if (result != null)
                    {
                        return result;
                    }
                }
            }
            // Reached when neither this level nor any descendant has matching text. GetDefaultMenu
            // treats null as the menu being absent.
            return null;
        }


        /// <summary>
        /// Builds the Filters menu with successive Add calls, which lets the plugins submenu be
        /// appended only when supported. The order is: repeat-filter item and a dynamic separator,
        /// seven category submenus (Blur, Sharpen, Distort, Noise, Detect, Colours,
        /// Astrophotography), a separator, five standalone filter commands, and then Plugins when
        /// allowed.
        /// </summary>
        protected WorkspaceMenuItem CreateFiltersMenu()
        {
            var filtersList = new List<WorkspaceMenuItem>();
            // The repeat-filter item comes first, followed by a WorkspaceMenuDynamicSeparator. The
            // File menu's recent-documents submenu pairs a generated item with a dynamic separator
            // in the same way.
            filtersList.Add(new WorkspaceRepeatFilterItem());
            filtersList.Add(new WorkspaceMenuDynamicSeparator());
            // Average blur uses an Apply… command type while the other blur entries use
            // Add…FilterCommand types. Separators split the blur list into three groups, and each
            // entry passes its own StringTable label.
            filtersList.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Blur, new List<WorkspaceMenuItem>()
            {
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_AverageBlurFilter, typeof(ApplyAverageBlurCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_GaussianBlurFilter, typeof(AddGaussianFilterCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DiffuseGlowFilter, typeof(AddDiffuseGlowFilterCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_BoxBlurFilter, typeof(AddBoxFilterCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_MotionBlurFilter, typeof(AddMotionBlurFilterCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_RadialBlurFilter, typeof(AddRadialBlurFilterCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_ZoomBlurFilter, typeof(AddZoomBlurFilterCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_LensBlurFilter, typeof(AddLensBlurFilterCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DepthOfFieldFilter, typeof(AddDepthOfFieldFilterCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_FieldBlurFilter, typeof(AddFieldBlurFilterCommand)),
                new WorkspaceMenuSeparator(),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_MaximumFilter, typeof(AddMaximumFilterCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_MinimumFilter, typeof(AddMinimumFilterCommand)),
                new WorkspaceMenuSeparator(),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_BilateralBlurFilter, typeof(AddBilateralFilterCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_MedianBlurFilter, typeof(AddMedianFilterCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_CustomBlurFilter, typeof(AddCustomBlurFilterCommand)),
            }));
            // Sharpen holds the filter counterparts of the three entries in the Layer menu's live
            // Sharpen submenu, in a different order: unsharp mask comes first here and clarity
            // comes first there.
            filtersList.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Sharpen, new List<WorkspaceMenuItem>()
            {
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_UnsharpMaskFilter, typeof(AddUnsharpMaskFilterCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_ClarityFilter, typeof(AddNewClarityFilterCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_HighPassFilter, typeof(AddHighPassFilterCommand)),
            }));
            // This Distort list is fixed and includes mesh warp, equations and the polar
            // conversions. The live Distort submenu in the Layer menu comes from a separate
            // builder, CreateDistortMenuItem, whose liquify entry depends on advanced features.
            filtersList.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Distort, new List<WorkspaceMenuItem>()
            {
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DeformFilter, typeof(AddDeformFilterCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_PerspectiveFilter, typeof(AddPerspectiveFilterCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_TwirlFilter, typeof(AddTwirlFilterCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_PinchPunchFilter, typeof(AddPinchPunchFilterCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_SphereFilter, typeof(AddSphereFilterCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_RippleFilter, typeof(AddRippleFilterCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_LensDistortionFilter, typeof(AddLensDistortionFilterCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_LensCorrectionFilter, typeof(AddLensCorrectionFilterCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_RectangularToPolarFilter, typeof(RectangularToPolarCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_PolarToRectangularFilter, typeof(PolarToRectangularCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_PixelateFilter, typeof(AddPixelateFilterCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DisplacementMapFilter, typeof(AddDisplacementMapFilterCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_ShearFilter, typeof(AddShearFilterCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_MirrorFilter, typeof(AddMirrorFilterCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_AffineFilter, typeof(AddAffineFilterCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_EquationsFilter, typeof(AddEquationsFilterCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_MeshWarpFilter, typeof(AddMeshWarpFilterCommand)),
            }));
            // Noise nests a Deinterlace submenu with even and odd variants inside a category
            // submenu, giving three menu levels under Filters.
            filtersList.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Noise, new List<WorkspaceMenuItem>()
            {
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DenoiseFilter, typeof(AddNoiseReductionFilterCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_AddNoiseFilter, typeof(AddNoiseFilterCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DiffuseFilter, typeof(AddDiffuseFilterCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_PerlinNoiseFilter, typeof(AddPerlinNoiseFilterCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_FFTDenoiseFilter, typeof(AddFFTDenoiseFilterCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DustAndScratchFilter, typeof(AddDustAndScratchFilterCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Deinterlace, new List<WorkspaceMenuItem>()
                {
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DeinterlaceEven, typeof(DeinterlaceEvenCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DeinterlaceOdd, typeof(DeinterlaceOddCommand)),
                }),
            }));
            // Detect holds three edge-detection commands and has no separators.
            filtersList.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Detect, new List<WorkspaceMenuItem>()
            {
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DetectEdges, typeof(DetectEdgesCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DetectHorizontalEdges, typeof(DetectHorizontalEdgesCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DetectVerticalEdges, typeof(DetectVerticalEdgesCommand)),
            }));
            // Colours is split by separators into automatic corrections, matte and alpha
            // operations, dithering and stylising commands, and procedural texture. The four auto
            // commands share their names with the AutoEnhanceGroup entries in the toolbar palette.
            filtersList.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Colours, new List<WorkspaceMenuItem>()
            {
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_AutoLevels, typeof(AutoLevelsCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_AutoContrast, typeof(AutoContrastCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_AutoColours, typeof(AutoColoursCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_AutoWhiteBalance, typeof(AutoWhiteBalanceCommand)),
                new WorkspaceMenuSeparator(),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_VignetteFilter, typeof(AddVignetteFilterCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_RemoveVignetteFilter, typeof(AddRemoveVignetteFilterCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_ChromaticAberration, typeof(ChromaticAberrationCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DefringeFilter, typeof(AddDefringeFilterCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_RemoveWhiteMatte, typeof(RemoveWhiteMatteCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_RemoveBlackMatte, typeof(RemoveBlackMatteCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_MultiplyByAlpha, typeof(MultiplyByAlphaCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DivideByAlpha, typeof(DivideByAlphaCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_EraseWhitePaper, typeof(EraseWhitePaperCommand)),
                new WorkspaceMenuSeparator(),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_MonochromeDither, typeof(MonochromeDitherCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_WebSafeDither, typeof(WebSafeDitherCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_EmbossFilter, typeof(AddEmbossFilterCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Solarise, typeof(SolariseCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Halftone, typeof(HalftoneCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Voronoi, typeof(VoronoiCommand)),
                new WorkspaceMenuSeparator(),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_ProceduralTexture, typeof(ProceduralTextureCommand)),
            }));
            // The Astrophotography filter submenu is added unconditionally, whereas the File
            // menu's astrophotography stack document command goes through
            // CreateAdvancedPhotoMenuItem.
            filtersList.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Astrophotography, new List<WorkspaceMenuItem>()
            {
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_AstroRemoveBackgroundFilter, typeof(AddAstroRemoveBackgroundFilterCommand)),
                new WorkspaceMenuItem(StringTable.Workspace_MenuItem_AstroLinearFitFilter, typeof(LinearFitCommand)),
            }));
            // A plain separator between the category submenus and the standalone filter commands
            // that follow.
            filtersList.Add(new WorkspaceMenuSeparator());
            // The five standalone filters sit directly in the Filters menu rather than in a
            // category. Frequency separation, lighting and shadows/highlights also have live or
            // tool-pane counterparts elsewhere in this class.
            filtersList.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_FrequencySeparationFilter, typeof(AddFrequencySeparationFilterCommand)));
            filtersList.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_ApplyImageFilter, typeof(AddApplyImageFilterCommand)));
            filtersList.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_LightingFilter, typeof(AddLightingFilterCommand)));
            filtersList.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_ShadowsHighlightsFilter, typeof(AddNewShadowsHighlightsFilterCommand)));
            filtersList.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_HazeRemovalFilter, typeof(AddHazeRemovalFilterCommand)));

            // SupportsPhotoshopPlugins is read each time this menu is built. When it is false,
            // neither a Plugins entry nor a null placeholder is added, so the list ends at haze
            // removal.
            if (Velmelia.Affinity.Application.Current.SupportsPhotoshopPlugins)
            {
                // The Plugins submenu holds a single WorkspacePluginsMenuItem rather than fixed
                // command entries.
                filtersList.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Plugins, new List<WorkspaceMenuItem>()
                {
                    new WorkspacePluginsMenuItem()
                }));
            }

            // The finished list becomes the Filters top-level item. GetDefaultMenu places it
            // between Arrange and View.
            return new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Filters, filtersList);
        }

        /// <summary>
        /// Filter for feature-gated entries: returns the supplied item unchanged when advanced
        /// photo features are allowed, and null otherwise. The caller builds the item before this
        /// check runs, so the argument is constructed even when it is discarded.
        /// </summary>
        protected WorkspaceMenuItem CreateAdvancedPhotoMenuItem(WorkspaceMenuItem item)
        {
            // The unqualified Application here resolves to Velmelia.Affinity.Application, the
            // class other methods name in full, because members of the enclosing namespace are
            // found before the System.Windows using directive.
            if (!Application.Current.AllowAdvancedPhotoFeatures)
                return null;
            return item;
        }

        /// <summary>
        /// Builds the live-filter Distort submenu used inside the Layer menu's Live Filters entry.
        /// Using Add calls allows the liquify entry to be inserted conditionally in the middle of
        /// the list.
        /// </summary>
        protected WorkspaceMenuItem CreateDistortMenuItem()
        {
            var distortList = new List<WorkspaceMenuItem>();
            distortList.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_RippleLiveFilter, typeof(AddRippleLiveFilterCommand)));
            distortList.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_TwirlLiveFilter, typeof(AddTwirlLiveFilterCommand)));
            distortList.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_SphereLiveFilter, typeof(AddSphereLiveFilterCommand)));
            distortList.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DisplacementMapLiveFilter, typeof(AddDisplacementMapLiveFilterCommand)));
            distortList.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_PinchPunchLiveFilter, typeof(AddPinchPunchLiveFilterCommand)));
            distortList.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_LensDistortionLiveFilter, typeof(AddLensDistortionLiveFilterCommand)));
            distortList.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_PerspectiveLiveFilter, typeof(AddPerspectiveLiveFilterCommand)));
            // Liquify is gated on AllowAdvancedPhotoFeatures directly rather than through
            // CreateAdvancedPhotoMenuItem, so when the flag is off this submenu contains no null
            // element.
            if (Application.Current.AllowAdvancedPhotoFeatures)
            {
                distortList.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_LiquifyLiveFilter, typeof(AddLiquifyLiveFilterCommand)));
            }
            // Mesh warp is added after the conditional, so it stays last either way. The list is
            // seven fixed entries, then liquify or nothing, then mesh warp, giving eight or nine
            // items in total.
            distortList.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_MeshWarpLiveFilter, typeof(AddMeshWarpLiveFilterCommand)));


            // Labelled with the same Distort string as the Filters menu's Distort submenu. A text
            // search through Find would therefore return whichever of the two it reaches first.
            return new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Distort, distortList);
        }

        /// <summary>
        /// Returns the edit-in-photo item only when CanEditInPhoto is true, and null otherwise.
        /// GetDefaultMenu places the result straight into the File menu list beside
        /// CreateEditInPublisherCommand.
        /// </summary>
        protected WorkspaceMenuItem CreateEditInPhotoCommand()
        {
            if (Velmelia.Affinity.Application.Current.CanEditInPhoto)
            {
                return new WorkspaceMenuItem(typeof(EditInPhotoCommand));
            }
            return null;
        }

        /// <summary>
        /// Overrides the text menu for this persona. Formatting submenus come first, then
        /// alignment, leading and vertical alignment, then styles, filler and character insertion,
        /// spelling, and the show/hide text commands, each block separated. The Baseline entry
        /// comes from the override just below.
        /// </summary>
        protected override WorkspaceMenuItem CreateTextMenu()
        {
            return new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Text, new List<WorkspaceMenuItem>()
            {
                CreateCharacterTraitsSubmenu(),
                CreateSizeSubmenu(),
                CreateSpacingSubmenu(),
                CreateLigaturesSubmenu(),
                CreateBaselineSubmenu(),
                CreateCapitalisationSubmenu(),
                new WorkspaceMenuSeparator(),
                CreateAlignmentSubmenu(),
                CreateParagraphLeadingSubmenu(),
                CreateVerticalAlignmentSubmenu(),
                new WorkspaceMenuSeparator(),
                CreateTextStylesSubMenu(),
                new WorkspaceMenuItem(typeof(ReapplyTextStylesCommand)),
                new WorkspaceMenuItem(typeof(ReapplyTextBaseStylesCommand)),
                new WorkspaceMenuSeparator(),
                new WorkspaceMenuItem(typeof(InsertFillerTextCommand)),
                CreateInsertCharacterSubmenu(),
                new WorkspaceMenuSeparator(),
                CreateSpellingSubMenu(),
                new WorkspaceMenuSeparator(),
                new WorkspaceMenuItem(typeof(ShowAllTextCommand)),
                new WorkspaceMenuItem(typeof(HideAllTextCommand)),
                new WorkspaceMenuItem(typeof(ShowSpecialCharactersCommand)),
            });
        }

        /// <summary>
        /// Three fixed baseline modes, a separator, then coarse and precise raise and lower
        /// commands. The superscript and subscript entries are bound in GetDefaultShortcuts to both
        /// a main-keyboard key and a numpad key.
        /// </summary>
        protected override WorkspaceMenuItem CreateBaselineSubmenu()
        {
            return new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Baseline, new List<WorkspaceMenuItem>()
            {
                new WorkspaceMenuItem(typeof(UseDefaultBaselineCommand)),
                new WorkspaceMenuItem(typeof(UseSuperscriptBaselineCommand)),
                new WorkspaceMenuItem(typeof(UseSubscriptBaselineCommand)),
                new WorkspaceMenuSeparator(),
                new WorkspaceMenuItem(typeof(RaiseBaselineCommand)),
                new WorkspaceMenuItem(typeof(LowerBaselineCommand)),
                new WorkspaceMenuItem(typeof(PreciseRaiseBaselineCommand)),
                new WorkspaceMenuItem(typeof(PreciseLowerBaselineCommand)),
            });
        }

        /// <summary>
        /// Appends to the caller's list in place instead of returning a new one. The resource
        /// manager command and a trailing separator are the only manager entries this persona adds.
        /// </summary>
        protected override void AddWindowMenuManagers(List<WorkspaceMenuItem> items)
        {
            items.AddRange(new List<WorkspaceMenuItem>()
            {
                new WorkspaceMenuItem(typeof(ShowResourceManagerCommand)),
                new WorkspaceMenuSeparator()
            });
        }

        /// <summary>
        /// Fills the caller's list with studio panel toggles. panels is the same list as items, and
        /// panelItems is the same list as workspaceList, so every Add through these names lands in
        /// one of just two lists. The final order in items is: 32-bit preview, adjustment, assets,
        /// optional batch, the remaining page toggles, the Text submenu, a separator, then the GPU
        /// toggle when telemetry is on.
        /// </summary>
        protected override void AddStudioPanels(List<WorkspaceMenuItem> items)
        {
            // panels refers to items itself, so the AddRange further down writes into the list the
            // caller passed in.
            List<WorkspaceMenuItem> panels = items;
            List<WorkspaceMenuItem> workspaceList = new List<WorkspaceMenuItem>()
            {
                new WorkspaceMenuItem(typeof(Toggle32BitPreviewPageVisibilityCommand))
                {
                    // IsSortable is set on each page toggle through an object initializer. The
                    // separator appended later is left without it.
                    IsSortable = true
                },
                new WorkspaceMenuItem(typeof(ToggleAdjustmentPageVisibilityCommand))
                {
                    IsSortable = true
                },
                new WorkspaceMenuItem(typeof(ToggleAssetsPageVisibilityCommand))
                {
                    IsSortable = true
                },
            };
            // The batch toggle is wrapped by CreateAdvancedPhotoMenuItem, so with advanced
            // features off a null element is added at this position. The IsSortable initializer
            // still runs on the discarded item first.
            workspaceList.Add(CreateAdvancedPhotoMenuItem(new WorkspaceMenuItem(typeof(ToggleBatchPageVisibilityCommand))
            {
                IsSortable = true
            }));
            workspaceList.Add(new WorkspaceMenuItem(typeof(ToggleBrushesPageVisibilityCommand))
            {
                IsSortable = true
            });
            workspaceList.Add(new WorkspaceMenuItem(typeof(ToggleChannelsPageVisibilityCommand))
            {
                IsSortable = true
            });
            workspaceList.Add(new WorkspaceMenuItem(typeof(ToggleColourPageVisibilityCommand))
            {
                IsSortable = true
            });
            workspaceList.Add(new WorkspaceMenuItem(typeof(ToggleEffectsPageVisibilityCommand))
            {
                IsSortable = true
            });
            workspaceList.Add(new WorkspaceMenuItem(typeof(ToggleEXIFPageVisibilityCommand))
            {
                IsSortable = true
            });
            workspaceList.Add(new WorkspaceMenuItem(typeof(ToggleHistogramPageVisibilityCommand))
            {
                IsSortable = true
            });
            workspaceList.Add(new WorkspaceMenuItem(typeof(ToggleHistoryPageVisibilityCommand))
            {
                IsSortable = true
            });
            workspaceList.Add(new WorkspaceMenuItem(typeof(ToggleInfoPageVisibilityCommand))
            {
                IsSortable = true
            });
            workspaceList.Add(new WorkspaceMenuItem(typeof(ToggleLayersPageVisibilityCommand))
            {
                IsSortable = true
            });
            workspaceList.Add(new WorkspaceMenuItem(typeof(ToggleLibraryPageVisibilityCommand))
            {
                IsSortable = true
            });
            workspaceList.Add(new WorkspaceMenuItem(typeof(ToggleLinksPageVisibilityCommand))
            {
                IsSortable = true
            });
            workspaceList.Add(new WorkspaceMenuItem(typeof(ToggleMacroPageVisibilityCommand))
            {
                IsSortable = true
            });
            workspaceList.Add(new WorkspaceMenuItem(typeof(ToggleNavigatorPageVisibilityCommand))
            {
                IsSortable = true
            });
            workspaceList.Add(new WorkspaceMenuItem(typeof(ToggleScopePageVisibilityCommand))
            {
                IsSortable = true
            });
            workspaceList.Add(new WorkspaceMenuItem(typeof(ToggleSnapshotsPageVisibilityCommand))
            {
                IsSortable = true
            });
            workspaceList.Add(new WorkspaceMenuItem(typeof(ToggleCloneBrushSourcesPageVisibilityCommand))
            {
                IsSortable = true
            });
            workspaceList.Add(new WorkspaceMenuItem(typeof(ToggleLayerStatePageVisibilityCommand))
            {
                IsSortable = true
            });
            // The stock page uses its own ToggleStockPageVisibilityMenuItem class instead of a
            // command type passed to WorkspaceMenuItem, but it is flagged sortable like its
            // neighbours.
            workspaceList.Add(new ToggleStockPageVisibilityMenuItem()
            {
                IsSortable = true
            });
            workspaceList.Add(new WorkspaceMenuItem(typeof(ToggleStylePageVisibilityCommand))
            {
                IsSortable = true
            });
            workspaceList.Add(new WorkspaceMenuItem(typeof(ToggleSwatchesPageVisibilityCommand))
            {
                IsSortable = true
            });
            workspaceList.Add(new WorkspaceMenuItem(typeof(ToggleTransformPageVisibilityCommand))
            {
                IsSortable = true
            });
            // panelItems is a second reference to workspaceList, so adding through it below is the
            // same as adding to workspaceList.
            List<WorkspaceMenuItem> panelItems = workspaceList;
            // The text-related pages are grouped into a single Text submenu instead of sitting in
            // the flat list. The submenu itself is marked sortable, as are its five children.
            WorkspaceMenuItem item = new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Studio_Text, new List<WorkspaceMenuItem>()
            {
                new WorkspaceMenuItem(typeof(ToggleCharacterPageVisibilityCommand))
                {
                    IsSortable = true
                },
                new WorkspaceMenuItem(typeof(ToggleParagraphPageVisibilityCommand))
                {
                    IsSortable = true
                },
                new WorkspaceMenuItem(typeof(ToggleTextStylesPageVisibilityCommand))
                {
                    IsSortable = true
                },
                new WorkspaceMenuItem(typeof(ToggleTypographyPageVisibilityCommand))
                {
                    IsSortable = true
                },
                new WorkspaceMenuItem(typeof(ToggleGlyphsPageVisibilityCommand))
                {
                    IsSortable = true
                },
            })
            {
                IsSortable = true
            };
            // The Text submenu goes in after all individual toggles, so it is the last sortable
            // entry before the separator.
            panelItems.Add(item);
            // The separator is appended to workspaceList before the AddRange, so it is copied into
            // items together with the toggles.
            workspaceList.Add(new WorkspaceMenuSeparator());
            // Appends the element references from workspaceList to the end of items. After this
            // line workspaceList is no longer used.
            panels.AddRange(workspaceList);
            // GPU telemetry is checked after the AddRange, so when enabled its toggle lands after
            // the separator rather than among the other sortable page toggles.
            // GetDefaultWindowProfile uses the same flag to add the GPU page to the tool book.
            if (Application.Current.IsGpuTelemetryEnabled)
            {
                items.Add(new WorkspaceMenuItem(typeof(ToggleGpuPageVisibilityCommand))
                {
                    IsSortable = true
                });
            }
        }

        /// <summary>
        /// Gets a list of global commands for this workspace
        /// </summary>
        /// <returns>List of global commands</returns>
        public override ReadOnlyCollection<Type> GetGlobalCommands()
        {
            // Each command type listed here has a key in the GlobalCommands list of
            // GetDefaultShortcuts, except SetFillTo50GreyCommand, which has no default key there.
            return new List<Type>()
            {
                typeof(ShowSwitchDocumentDialogCommand),
                typeof(ReverseSwitchDocumentDialogCommand),
                typeof(CycleSnappingPlanesCommand),
                typeof(SetFillNoneCommand),
                typeof(SetFillTo50GreyCommand),
                typeof(SetFillContextToBlackAndWhiteCommand),
                typeof(SwapLineAndFillCommand),
                typeof(SwitchToNextViewCommand),
                typeof(QuickMaskPopupCommand),
                typeof(ToggleFillContextCommand),
                typeof(ToggleFrequencyLayerCommand),
                typeof(ToggleSnappingCommand),
                typeof(ZoomInTabletCommand),
                typeof(ZoomOutTabletCommand),
            }.AsReadOnly();
        }

        /// <summary>
        /// Gets the default shortcuts
        /// </summary>
        /// <returns>Default shortcuts</returns>
        public override WorkspaceShortcuts GetDefaultShortcuts()
        {
            // Builds four collections on a fresh WorkspaceShortcuts: command shortcuts, global
            // command shortcuts, single-key tool shortcuts, and tool keys from
            // CreateToolKeysShortcuts. Some entries give a character such as '>' or '[' instead of
            // a Key value. Others pass a second key and modifier pair with the numpad Add or
            // Subtract key alongside OemPlus or OemMinus.
            WorkspaceShortcuts shortcuts = new WorkspaceShortcuts();
            // Commands must be assigned before the conditional Add calls below, which append to
            // this list. Entries run roughly in menu order, from File through to the studio
            // presets and Help. Closely related commands share a key and differ only by modifiers:
            // for example, E with Control merges down, with Control+Shift merges selected, and
            // with Control+Shift+Alt merges visible.
            shortcuts.Commands = new List<WorkspaceCommandShortcut>()
            {
                new WorkspaceCommandShortcut(typeof(NewDocumentCommand), Key.N, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(PasteToNewDocumentCommand), Key.N, ModifierKeys.Control | ModifierKeys.Alt | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(OpenDocumentCommand), Key.O, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(CloseViewCommand), Key.W, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(CloseAllViewsCommand), Key.W, ModifierKeys.Control | ModifierKeys.Alt),
                new WorkspaceCommandShortcut(typeof(SaveDocumentCommand), Key.S, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(SaveDocumentAsCommand), Key.S, ModifierKeys.Control | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(ExportDocumentCommand), Key.S, ModifierKeys.Control | ModifierKeys.Alt | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(PrintDocumentCommand), Key.P, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(UndoCommand), Key.Z, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(RedoCommand), Key.Z, ModifierKeys.Control | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(CutCommand), Key.X, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(CopyCommand), Key.C, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(CopyMergedCommand), Key.C, ModifierKeys.Control | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(PasteCommand), Key.V, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(PasteStyleCommand), Key.V, ModifierKeys.Control | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(PasteInsideCommand), Key.V, ModifierKeys.Control | ModifierKeys.Alt),
                new WorkspaceCommandShortcut(typeof(PasteWithoutFormatCommand), Key.V, ModifierKeys.Control | ModifierKeys.Alt | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(SetRasterFillToolCommand), Key.F5, ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(InpaintCommand), Key.Back, ModifierKeys.Shift | ModifierKeys.Alt),
                new WorkspaceCommandShortcut(typeof(SetRasterFillPrimaryCommand), Key.Back, ModifierKeys.Alt),
                new WorkspaceCommandShortcut(typeof(SetRasterFillSecondaryCommand), Key.Back, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(PreferencesCommand), Key.OemComma, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(BiggerCommand), '>', ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(SmallerCommand), '<', ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(PreciseBiggerCommand), '>', ModifierKeys.Control | ModifierKeys.Alt),
                new WorkspaceCommandShortcut(typeof(PreciseSmallerCommand), '<', ModifierKeys.Control | ModifierKeys.Alt),
                new WorkspaceCommandShortcut(typeof(TightenSpacingCommand), Key.Left, ModifierKeys.Alt),
                new WorkspaceCommandShortcut(typeof(LoosenSpacingCommand), Key.Right, ModifierKeys.Alt),
                new WorkspaceCommandShortcut(typeof(TightenSpacingMoreCommand), Key.Left, ModifierKeys.Alt | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(LoosenSpacingMoreCommand), Key.Right, ModifierKeys.Alt | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(UseSuperscriptBaselineCommand), Key.OemPlus, ModifierKeys.Control | ModifierKeys.Shift, Key.Add, ModifierKeys.Control | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(UseSubscriptBaselineCommand), Key.OemMinus, ModifierKeys.Control | ModifierKeys.Alt, Key.Subtract, ModifierKeys.Control | ModifierKeys.Alt),
                new WorkspaceCommandShortcut(typeof(IncreaseParagraphLeadingCommand), Key.Down, ModifierKeys.Alt),
                new WorkspaceCommandShortcut(typeof(DecreaseParagraphLeadingCommand), Key.Up, ModifierKeys.Alt),
                new WorkspaceCommandShortcut(typeof(PreciseIncreaseParagraphLeadingCommand), Key.Down, ModifierKeys.Control | ModifierKeys.Alt),
                new WorkspaceCommandShortcut(typeof(PreciseDecreaseParagraphLeadingCommand), Key.Up, ModifierKeys.Control | ModifierKeys.Alt),
                new WorkspaceCommandShortcut(typeof(InsertLineBreakCommand), Key.Return, ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(InsertEmDashCommand), '-', ModifierKeys.Alt | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(InsertEnDashCommand), '-', ModifierKeys.Alt),
                new WorkspaceCommandShortcut(typeof(InsertSoftHyphenCommand), '-', ModifierKeys.Control | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(InsertNonBreakingHyphenCommand), '-', ModifierKeys.Alt | ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(InsertNonBreakingSpaceCommand), Key.Space, ModifierKeys.Alt),
                new WorkspaceCommandShortcut(typeof(ShowSpellingOptionsCommand), Key.Oem1, ModifierKeys.Control | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(ResizeDocumentCommand), Key.I, ModifierKeys.Alt | ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(ResizeCanvasCommand), Key.C, ModifierKeys.Alt | ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(RotateCanvasClockwiseCommand), Key.Up, ModifierKeys.Alt | ModifierKeys.Shift | ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(RotateCanvasAnticlockwiseCommand), Key.Down, ModifierKeys.Alt | ModifierKeys.Shift | ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(FlipCanvasHorizontalCommand), Key.Left, ModifierKeys.Alt | ModifierKeys.Shift | ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(FlipCanvasVerticalCommand), Key.Right, ModifierKeys.Alt | ModifierKeys.Shift | ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(FindInLayerPanelCommand), Key.K, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(FadeRewindCommand), Key.F, ModifierKeys.Control | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(InvertPixelsCommand), Key.I, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(NewPixelLayerCommand), Key.N, ModifierKeys.Control | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(AddLevelsAdjustmentLayerCommand), Key.L, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(AddCurvesAdjustmentLayerCommand), Key.M, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(AddBlackAndWhiteAdjustmentLayerCommand), Key.B, ModifierKeys.Control | ModifierKeys.Shift | ModifierKeys.Alt),
                new WorkspaceCommandShortcut(typeof(AddHSLAdjustmentLayerCommand), Key.U, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(AddPerspectiveLiveFilterCommand), Key.T, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(DeleteObjectsCommand), Key.Back, ModifierKeys.None),
                new WorkspaceCommandShortcut(typeof(DuplicateObjectsCommand), Key.J, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(UnlockAllCommand), Key.L, ModifierKeys.Control | ModifierKeys.Shift | ModifierKeys.Alt),
                new WorkspaceCommandShortcut(typeof(ShowAllCommand), Key.H, ModifierKeys.Control | ModifierKeys.Shift | ModifierKeys.Alt),
                new WorkspaceCommandShortcut(typeof(MergeDownCommand), Key.E, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(MergeSelectedCommand), Key.E, ModifierKeys.Control | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(MergeVisibleCommand), Key.E, ModifierKeys.Control | ModifierKeys.Shift | ModifierKeys.Alt),
                new WorkspaceCommandShortcut(typeof(ConvertToCurvesCommand), Key.Return, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(HideOthersCommand), Key.H, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(ShowOthersCommand), Key.H, ModifierKeys.Control | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(RenameLayerCommand), Key.R, ModifierKeys.Control | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(SelectAllCommand), Key.A, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(DeselectCommand), Key.D, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(SelectAllLayersCommand), Key.A, ModifierKeys.Control | ModifierKeys.Alt),
                new WorkspaceCommandShortcut(typeof(DeselectLayersCommand), Key.D, ModifierKeys.Control | ModifierKeys.Alt),
                new WorkspaceCommandShortcut(typeof(SelectNextLayerCommand), ']', ModifierKeys.Control | ModifierKeys.Alt),
                new WorkspaceCommandShortcut(typeof(SelectPreviousLayerCommand), '[', ModifierKeys.Control | ModifierKeys.Alt),
                new WorkspaceCommandShortcut(typeof(InvertPixelSelectionCommand), Key.I, ModifierKeys.Shift | ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(CreatePixelSelectionFromObjectCommand), Key.O, ModifierKeys.Shift | ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(SetGrowShrinkSelectionToolCommand), Key.B, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(SetFeatherSelectionToolCommand), Key.F6, ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(SetRefineSelectionToolCommand), Key.R, ModifierKeys.Alt | ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(CycleSelectionBoxCommand), Key.OemPeriod, ModifierKeys.None),
                new WorkspaceCommandShortcut(typeof(SetSelectionBoxCommand), Key.OemPeriod, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(GroupNodesCommand), Key.G, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(StackGroupNodesCommand), Key.G, ModifierKeys.Control | ModifierKeys.Alt),
                new WorkspaceCommandShortcut(typeof(UngroupNodesCommand), Key.G, ModifierKeys.Shift | ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(MoveToFrontCommand), ']', ModifierKeys.Control | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(ForwardOneCommand), ']', ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(BackOneCommand), '[', ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(MoveToBackCommand), '[', ModifierKeys.Control | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(RepeatLastCommandCommand), Key.F, ModifierKeys.Control | ModifierKeys.Alt),
                new WorkspaceCommandShortcut(typeof(ZoomInCommand), Key.OemPlus, ModifierKeys.Control, Key.Add, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(ZoomOutCommand), Key.OemMinus, ModifierKeys.Control, Key.Subtract, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(ZoomToFitCommand), Key.D0, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(ZoomToWidthCommand), Key.D0, ModifierKeys.Shift | ModifierKeys.Alt),
                new WorkspaceCommandShortcut(typeof(ZoomTo100Command), Key.D1, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(ZoomTo200Command), Key.D2, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(ZoomTo400Command), Key.D3, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(ZoomTo800Command), Key.D4, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(ZoomToActualSizeCommand), Key.D8, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(ZoomToPixelSizeCommand), Key.D9, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(ResetRotationCommand), Key.R, ModifierKeys.Control | ModifierKeys.Shift | ModifierKeys.Alt),
                new WorkspaceCommandShortcut(typeof(ToggleGuidesCommand), ';', ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(ToggleGridCommand), '\'', ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(TogglePixelGridCommand), '\'', ModifierKeys.Control | ModifierKeys.Alt),
                new WorkspaceCommandShortcut(typeof(ToggleRulersCommand), Key.R, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(ToggleUICommand), Key.Tab, ModifierKeys.None),
                new WorkspaceCommandShortcut(typeof(HideStudioCommand), Key.H, ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(ShowToolbarCommand), Key.T, ModifierKeys.Alt | ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(ToggleTypographyPageVisibilityCommand), Key.T, ModifierKeys.Control | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand1), Key.D1, ModifierKeys.Control | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand2), Key.D2, ModifierKeys.Control | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand3), Key.D3, ModifierKeys.Control | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand4), Key.D4, ModifierKeys.Control | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand5), Key.D5, ModifierKeys.Control | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand6), Key.D6, ModifierKeys.Control | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand7), Key.D7, ModifierKeys.Control | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand8), Key.D8, ModifierKeys.Control | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(ApplyStudioPresetCommand9), Key.D9, ModifierKeys.Control | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(ShowHelpCommand), Key.F1, ModifierKeys.None),
            };

            // Panorama and stack document shortcuts exist only when advanced features are on. This
            // matches the File menu, where the same commands are wrapped by
            // CreateAdvancedPhotoMenuItem. Both use Control+Shift+Alt, with P and O respectively.
            if (Velmelia.Affinity.Application.Current.AllowAdvancedPhotoFeatures)
            {
                // These are appended after the whole initializer list, so they come after the Help
                // shortcut in Commands.
                shortcuts.Commands.Add(new WorkspaceCommandShortcut(typeof(NewPanoramaDocumentCommand), Key.P, ModifierKeys.Control | ModifierKeys.Shift | ModifierKeys.Alt));
                shortcuts.Commands.Add(new WorkspaceCommandShortcut(typeof(NewStackDocumentCommand), Key.O, ModifierKeys.Control | ModifierKeys.Shift | ModifierKeys.Alt));
            }

            // A null shortcut is not added to the list.
            var shortcut = CreateToggleHideAllGuidesShortcut();
            if (shortcut != null)
            {
                shortcuts.Commands.Add(shortcut);
            }

            // Global shortcuts. Several pass a bare key or character such as Q, X, D, F or ';'
            // with no modifier argument. The blend-mode commands all use Alt+Shift with a letter,
            // while next and previous blend mode use Shift with plus or minus on either the main
            // keyboard or the numpad.
            shortcuts.GlobalCommands = new List<WorkspaceCommandShortcut>()
            {
                new WorkspaceCommandShortcut(typeof(ShowSwitchDocumentDialogCommand), Key.Tab, ModifierKeys.Control),
                new WorkspaceCommandShortcut(typeof(ReverseSwitchDocumentDialogCommand), Key.Tab, ModifierKeys.Control | ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(CycleSnappingPlanesCommand), '\''),
                new WorkspaceCommandShortcut(typeof(SetFillNoneCommand), '/'),
                new WorkspaceCommandShortcut(typeof(SetFillContextToBlackAndWhiteCommand), Key.D),
                new WorkspaceCommandShortcut(typeof(SwapLineAndFillCommand), Key.X, ModifierKeys.Shift),
                new WorkspaceCommandShortcut(typeof(SwitchToNextViewCommand), '`'),
                new WorkspaceCommandShortcut(typeof(QuickMaskPopupCommand), Key.Q),
                new WorkspaceCommandShortcut(typeof(ToggleFillContextCommand), Key.X),
                new WorkspaceCommandShortcut(typeof(ToggleFrequencyLayerCommand), Key.F),
                new WorkspaceCommandShortcut(typeof(ToggleSnappingCommand), ';'),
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
                new WorkspaceCommandShortcut(typeof(SetPreviousBlendModeCommand), Key.OemMinus, ModifierKeys.Shift, Key.Subtract, ModifierKeys.Shift),
            };

            // Each tool entry passes only a tool type and a key, and several tools share a key. M
            // goes to four selection tools, J to five healing and retouching tools, E, O and U to
            // three tools each, and W, G, P and T to two tools each.
            shortcuts.ToolTypes = new List<WorkspaceToolTypeShortcut>
            {
                new WorkspaceToolTypeShortcut(ToolType.Pan, Key.H),
                new WorkspaceToolTypeShortcut(ToolType.Select, Key.V),
                new WorkspaceToolTypeShortcut(ToolType.RasterCrop, Key.I),
                new WorkspaceToolTypeShortcut(ToolType.MultiTool, Key.C),
                new WorkspaceToolTypeShortcut(ToolType.ObjectSelection, Key.W),
                new WorkspaceToolTypeShortcut(ToolType.RasterSelectionBrush, Key.W),
                new WorkspaceToolTypeShortcut(ToolType.RasterFloodSelect, Key.M),
                new WorkspaceToolTypeShortcut(ToolType.RectangularMarquee, Key.M),
                new WorkspaceToolTypeShortcut(ToolType.EllipticalMarquee, Key.M),
                new WorkspaceToolTypeShortcut(ToolType.ColumnMarquee, Key.M),
                new WorkspaceToolTypeShortcut(ToolType.FreeHandSelection, Key.L),
                new WorkspaceToolTypeShortcut(ToolType.RasterFloodFill, Key.G),
                new WorkspaceToolTypeShortcut(ToolType.RasterGradient, Key.G),
                new WorkspaceToolTypeShortcut(ToolType.RasterPaintBrush, Key.B),
                new WorkspaceToolTypeShortcut(ToolType.RasterColourReplacementBrush, Key.R),
                new WorkspaceToolTypeShortcut(ToolType.RasterPixel, Key.Y),
                new WorkspaceToolTypeShortcut(ToolType.RasterPaintMixerBrush, Key.E),
                new WorkspaceToolTypeShortcut(ToolType.RasterBackgroundEraseBrush, Key.E),
                new WorkspaceToolTypeShortcut(ToolType.RasterEraseBrush, Key.E),
                new WorkspaceToolTypeShortcut(ToolType.RasterBurnBrush, Key.O),
                new WorkspaceToolTypeShortcut(ToolType.RasterDodgeBrush, Key.O),
                new WorkspaceToolTypeShortcut(ToolType.RasterSpongeBrush, Key.O),
                new WorkspaceToolTypeShortcut(ToolType.RasterCloneBrush, Key.K),
                new WorkspaceToolTypeShortcut(ToolType.RasterUndoBrush, Key.S),
                new WorkspaceToolTypeShortcut(ToolType.RasterHealingBrush, Key.J),
                new WorkspaceToolTypeShortcut(ToolType.RedEyeRemoval, Key.J),
                new WorkspaceToolTypeShortcut(ToolType.BlemishRemoval, Key.J),
                new WorkspaceToolTypeShortcut(ToolType.Patch, Key.J),
                new WorkspaceToolTypeShortcut(ToolType.RasterInpaintingBrush, Key.J),
                new WorkspaceToolTypeShortcut(ToolType.RasterBlurBrush, Key.P),
                new WorkspaceToolTypeShortcut(ToolType.RasterSharpenBrush, Key.P),
                new WorkspaceToolTypeShortcut(ToolType.RasterMedianBrush, Key.U),
                new WorkspaceToolTypeShortcut(ToolType.RasterSmudgeBrush, Key.U),
                new WorkspaceToolTypeShortcut(ToolType.RasterMatteBrush, Key.U),
                new WorkspaceToolTypeShortcut(ToolType.Node, Key.T),
                new WorkspaceToolTypeShortcut(ToolType.FreehandNode, Key.T),
                new WorkspaceToolTypeShortcut(ToolType.FormatDropper, Key.Z),
            };

            // Tool keys come from CreateToolKeysShortcuts and are assigned last.
            shortcuts.ToolKeys = CreateToolKeysShortcuts();
            // Returns the object with Commands, GlobalCommands, ToolTypes and ToolKeys all
            // assigned.
            return shortcuts;
        }

        /// <summary>
        /// Gets the default toolbars
        /// </summary>
        /// <returns>Default toolbar</returns>
        public override ReadOnlyCollection<WorkspaceToolbarItem> GetDefaultToolbar()
        {
            // Branches on the same flag as DefaultTool. Each branch builds its own copy of the
            // list, so editing one branch leaves the toolbar for the other workspace mode
            // unchanged.
            if (IsDefaultWorkspace == true)
            {
                // Controls are grouped left to right. FlexibleSpace separates the groups and a
                // fixed Space separates closely related controls, with workspace switching first
                // and user status last.
                List<ToolbarControlType> item = new List<ToolbarControlType>
                {
                    ToolbarControlType.WorkspaceGroup,
                    ToolbarControlType.FlexibleSpace,
                    ToolbarControlType.AutoEnhanceGroup,
                    ToolbarControlType.FlexibleSpace,
                    ToolbarControlType.PixelSelectionGroup,
                    ToolbarControlType.Space,
                    ToolbarControlType.QuickMaskPopup,
                    ToolbarControlType.FlexibleSpace,
                    ToolbarControlType.SnappingGroup,
                    ToolbarControlType.Space,
                    ToolbarControlType.ShowAssistantOptions,
                    ToolbarControlType.FlexibleSpace,
                    ToolbarControlType.OrderGroup,
                    ToolbarControlType.Space,
                    ToolbarControlType.AlignmentPopup,
                    ToolbarControlType.Space,
                    ToolbarControlType.InsertionTargetGroup,
                    ToolbarControlType.FlexibleSpace,
                    ToolbarControlType.UserStatus,
                };

                // The same None-filtering step as in GetAvailableToolbar, applied before
                // CreateControls.
                item.RemoveAll((ToolbarControlType type) => type == ToolbarControlType.None);

                // A new type list and new controls are built on every call of this method.
                return WorkspaceControls.CreateControls(item, this).AsReadOnly();
            }
            else
            {
                // The branch used when this instance is not flagged as the default workspace.
                List<ToolbarControlType> item = new List<ToolbarControlType>
                {
                    ToolbarControlType.WorkspaceGroup,
                    ToolbarControlType.FlexibleSpace,
                    ToolbarControlType.AutoEnhanceGroup,
                    ToolbarControlType.FlexibleSpace,
                    ToolbarControlType.PixelSelectionGroup,
                    ToolbarControlType.Space,
                    ToolbarControlType.QuickMaskPopup,
                    ToolbarControlType.FlexibleSpace,
                    ToolbarControlType.SnappingGroup,
                    ToolbarControlType.Space,
                    ToolbarControlType.ShowAssistantOptions,
                    ToolbarControlType.FlexibleSpace,
                    ToolbarControlType.OrderGroup,
                    ToolbarControlType.Space,
                    ToolbarControlType.AlignmentPopup,
                    ToolbarControlType.Space,
                    ToolbarControlType.InsertionTargetGroup,
                    ToolbarControlType.FlexibleSpace,
                    ToolbarControlType.UserStatus,
                };

                // Filters out None entries before the control types are turned into toolbar items.
                item.RemoveAll((ToolbarControlType type) => type == ToolbarControlType.None);

                return WorkspaceControls.CreateControls(item, this).AsReadOnly();
            }
        }

        /// <summary>
        /// Gets the default tools
        /// </summary>
        /// <returns>Default tools</returns>
        public override ReadOnlyCollection<WorkspaceToolPaneItemId> GetDefaultTools()
        {
            // A subset of GetAvailableTools that relies on flyouts (picker, marquee, colour brush,
            // erase, adjustment brush, sharpen/blur, heal, pen/node, shape, text and deformation)
            // instead of listing their members. Zoom follows the final Separator.
            return (new List<WorkspaceToolPaneItemId>
            {
                WorkspaceToolPaneItemId.Pan,
                WorkspaceToolPaneItemId.Select,

                WorkspaceToolPaneItemId.PickerFlyout,
                WorkspaceToolPaneItemId.RasterCrop,

                WorkspaceToolPaneItemId.ObjectSelection,
                WorkspaceToolPaneItemId.RasterSelectionBrush,
                WorkspaceToolPaneItemId.RasterFloodSelect,
                WorkspaceToolPaneItemId.MarqueeFlyout,

                WorkspaceToolPaneItemId.RasterFloodFill,
                WorkspaceToolPaneItemId.RasterGradient,
                WorkspaceToolPaneItemId.ColourBrushFlyout,
                WorkspaceToolPaneItemId.RasterPaintMixerBrush,
                WorkspaceToolPaneItemId.EraseFlyout,
                WorkspaceToolPaneItemId.AdjustmentBrushFlyout,
                WorkspaceToolPaneItemId.RasterCloneBrush,
                WorkspaceToolPaneItemId.RasterUndoBrush,
                WorkspaceToolPaneItemId.SharpenBlurBrushFlyout,
                WorkspaceToolPaneItemId.HealFlyout,

                WorkspaceToolPaneItemId.PenNodeFlyout,

                WorkspaceToolPaneItemId.ShapeFlyout,

                WorkspaceToolPaneItemId.TextFlyout,
                
                WorkspaceToolPaneItemId.DeformationFlyout,

                WorkspaceToolPaneItemId.Separator,

                WorkspaceToolPaneItemId.Zoom,
            }).AsReadOnly();
        }

        /// <summary>
        /// Builds the default docked layout. The performance book sits on the left and the document
        /// area in the middle. The information, tool and optimisation books stack on the right, and
        /// two books float. Pages are added to each book in the order written. Pages passed
        /// as not visible are still placed in their book.
        /// </summary>
        public override WindowProfile GetDefaultWindowProfile()
        {
            // Pages are created first and grouped into StudioBook objects. No book is attached to
            // a dock until the shelves are assembled further down.
            StudioBook informationBook = new StudioBook();
                // Added first, so the histogram becomes Children[0] of this book.
                informationBook.Add(PageFactory.CreateHistogramPage());

                informationBook.Add(PageFactory.CreateScopePage(false));
                informationBook.Add(PageFactory.CreateColourPage());
                informationBook.Add(PageFactory.CreateSwatchPage(false));
            
            // Makes the histogram page the selected tab of the information book. Children[0]
            // exists because a page was added above. This is the only book given an explicit
            // selection in the method.
            informationBook.Children[0].IsSelected = true;

            // The tool book sits in the middle of the right-hand column, between the information
            // and optimisation books.
            StudioBook toolBook = new StudioBook();
                toolBook.Add(PageFactory.CreateLayerPage());
                toolBook.Add(PageFactory.CreateLayerStatePage());
                // The channels and stock pages are created with true, unlike the false passed for
                // the adjustment, EXIF, effects and style pages in the same book.
                toolBook.Add(PageFactory.CreateChannelsPage(true));
                toolBook.Add(PageFactory.CreateBrushPage());
                toolBook.Add(PageFactory.CreateStockPage(true));
                toolBook.Add(PageFactory.CreateAdjustmentPage(false));
                toolBook.Add(PageFactory.CreateExifPage(false));
                toolBook.Add(PageFactory.CreateEffectsPage(false));
                toolBook.Add(PageFactory.CreateStylePage(false));
                // The GPU page is added only when telemetry is enabled, the same condition
                // AddStudioPanels uses for its GPU toggle, so the page and its menu toggle appear
                // together.
                if (Application.Current.IsGpuTelemetryEnabled)
                {
                    toolBook.Add(PageFactory.CreateGpuPage(false));
                }

            // Holds navigation, transform, history, snapshots, 32-bit preview and info pages, and
            // is placed last in the right-hand column.
            StudioBook optimisationBook = new StudioBook();
                optimisationBook.Add(PageFactory.CreateNavigatorPage());
                optimisationBook.Add(PageFactory.CreateTransformPage());
                optimisationBook.Add(PageFactory.CreateHistoryPage());
                optimisationBook.Add(PageFactory.CreateSnapshotsPage(false));
                optimisationBook.Add(PageFactory.Create32BitPreviewPage(false));
                optimisationBook.Add(PageFactory.CreateInfoPage(false));

            // The performance book is the only book docked in the left-hand column.
            StudioBook performanceBook = new StudioBook();
                performanceBook.Add(PageFactory.CreateMacroPage());
                performanceBook.Add(PageFactory.CreateLibraryPage());
                // The batch page is gated on AllowAdvancedPhotoFeatures, matching the batch toggle
                // that AddStudioPanels wraps in CreateAdvancedPhotoMenuItem.
                if (Application.Current.AllowAdvancedPhotoFeatures)
                {
                    performanceBook.Add(PageFactory.CreateBatchPage());
                }
                performanceBook.Add(PageFactory.CreateAssetsPage(false));
                performanceBook.Add(PageFactory.CreatePlaceToolSourcesPage());
            
            // This book is never docked; it is passed to AddAsFloat at the end. Besides the text
            // pages it also carries the clone brush sources page.
            StudioBook typographyBook = new StudioBook();
                typographyBook.Add(PageFactory.CreateCharacterPage(false));
                typographyBook.Add(PageFactory.CreateTypographyPage(false));
                typographyBook.Add(PageFactory.CreateParagraphPage(false));
                typographyBook.Add(PageFactory.CreateGlyphsPage());
                typographyBook.Add(PageFactory.CreateTextStylesPage(false));
                typographyBook.Add(PageFactory.CreateCloneBrushSourcesPage());

            // Holds only the links page and, like the typography book, is floated rather than
            // docked.
            StudioBook optimisationFloatBook = new StudioBook();
                optimisationFloatBook.Add(PageFactory.CreateLinksPage());
            
            // The layout tree: root holds one horizontal shelf. That shelf holds a left vertical
            // shelf, the document container and a right vertical shelf, and this Add order fixes
            // their left-to-right position.
            StudioDockRoot root = StudioDockRoot.Create();
            // The root and the horizontal shelf take relative lengths of 0 on both axes. The
            // document container below takes a relative width of 200, and the side shelves take
            // fixed pixel widths.
            root.DockedWidth = new SplitterLength(0, SplitterUnitType.Relative);
            root.DockedHeight = new SplitterLength(0, SplitterUnitType.Relative);

                StudioShelf leftRightShelf = new StudioShelf();
                // Horizontal orientation lays this shelf's three children side by side, which is
                // what makes the left, centre and right arrangement.
                leftRightShelf.Orientation = System.Windows.Controls.Orientation.Horizontal;
                leftRightShelf.DockedWidth = new SplitterLength(0, SplitterUnitType.Relative);
                leftRightShelf.DockedHeight = new SplitterLength(0, SplitterUnitType.Relative);

                    // The left vertical shelf stacks its children top to bottom, but it receives
                    // only the performance book.
                    StudioShelf leftUpDownShelf = new StudioShelf();
                    leftUpDownShelf.Orientation = System.Windows.Controls.Orientation.Vertical;
                    // The side shelves are sized in pixels from PageFactory.DefaultMinWidth, so
                    // both columns start at the same width.
                    leftUpDownShelf.DockedWidth = new SplitterLength(PageFactory.DefaultMinWidth, SplitterUnitType.Pixel);
                        
                        leftUpDownShelf.Add(performanceBook);
                    leftRightShelf.Add(leftUpDownShelf);

                    // The document area is a container holding a single empty StudioDocumentGroup.
                    StudioDocumentGroupContainer container = new StudioDocumentGroupContainer();
                    container.DockedWidth = new SplitterLength(200, SplitterUnitType.Relative);
                    container.Add(new StudioDocumentGroup());
                leftRightShelf.Add(container);

                    // The right vertical shelf mirrors the left one in orientation and pixel width
                    // but holds three books.
                    StudioShelf rightUpDownShelf = new StudioShelf();
                    rightUpDownShelf.Orientation = System.Windows.Controls.Orientation.Vertical;
                    rightUpDownShelf.DockedWidth = new SplitterLength(PageFactory.DefaultMinWidth, SplitterUnitType.Pixel);
                        // Books are added top to bottom in the order information, tool,
                        // optimisation, giving the right-hand column three stacked books.
                        rightUpDownShelf.Add(informationBook);
                        rightUpDownShelf.Add(toolBook);
                        rightUpDownShelf.Add(optimisationBook);
                    leftRightShelf.Add(rightUpDownShelf);
                
                // mainSite is created before root is filled. root reaches it through mainSite.Add
                // only after leftRightShelf has been added, so the site receives a fully built
                // tree.
                StudioMainSite mainSite = new StudioMainSite();
                root.Add(leftRightShelf);
                mainSite.Add(root);
            
                // The profile holds the docked main site as a child and keeps the two floating
                // books separately through AddAsFloat.
                WindowProfile profile = new WindowProfile();
                profile.Children.Add(mainSite);
                // The typography book floats first and the links book second, following the order
                // of these calls.
                profile.AddAsFloat(typographyBook);
                profile.AddAsFloat(optimisationFloatBook);
            return profile;
        }

        /// <summary>
        /// Returns a new PhotoWorkspace rather than copying this instance. No property values are
        /// carried over from the current object, so any state this instance has gained since
        /// construction is not part of the clone.
        /// </summary>
        public override IWorkspace Clone()
        {
            return new PhotoWorkspace();
        }

        /// <summary>
        /// Called when the tool schema changes
        /// </summary>
        /// <param name="ids">Current Controls</param>
        /// <param name="fileVersion">schema version</param>
        public override bool OnToolsSchemaChanged(List<WorkspaceToolPaneControl> ids, int fileVersion)
        {
            // GetToolsSchema as written here returns 1, so this condition holds. Raising the tools
            // schema number without updating this test would stop ObjectSelection from being added
            // by this method.
            if(GetToolsSchema() == 1)
            {
                // AddTool receives the caller's control list and the object-selection identifier,
                // and its boolean result is returned unchanged. ObjectSelection is also the tool
                // GetToolTypes forces into its set, and it appears in both tool pane lists of this
                // class.
                if (AddTool(ids, WorkspaceToolPaneItemId.ObjectSelection))
                {
                    return true;
                }
            }
            // False is returned when the schema test fails or AddTool returns false. fileVersion
            // does not affect the result in this override.
            return false;
        }
    }
}
