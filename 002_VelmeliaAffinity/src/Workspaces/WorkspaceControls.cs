/*
 * Builds the toolbar items for a workspace from a list of ToolbarControlType values.
 * CreateControls sends each requested type through CreateControl, a large switch that maps it to a
 * new group of command buttons, a single command button, a popup, a readout or a spacer. Any bare
 * button that comes back is wrapped in a one-button group, and types with no mapping are dropped.
 * Two private helpers fill the groups whose contents are not fixed: one picks view-mode buttons
 * from the workspace's raster flag and an advanced flag, and one asks the application's workspace
 * provider service for every registered workspace. Each call builds fresh instances, so no state
 * is shared between calls.
 */
using System.Collections.Generic;
using Velmelia.Affinity.Commands;
using Velmelia.Affinity.Resources;
using Velmelia.Affinity.UI;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.Workspaces
{
    /// <summary>
    /// <para>A utility for creating the workspace controls.</para>
    /// </summary>
    internal class WorkspaceControls
    {
        /// <summary>
        /// Creates a list of workspace controls from a given list of control types.
        /// </summary>
        /// <param name="controlTypes">The control types to return.</param>
        /// <param name="workspace">The workspace which owns this control.</param>
        /// <returns>A list of workspace controls representing the given control types.</returns>
        public static List<WorkspaceToolbarItem> CreateControls(IEnumerable<ToolbarControlType> controlTypes, Workspace workspace)
        {
            // A new list is made on every call and handed to the caller, so later changes to it
            // cannot affect other toolbars built from the same control types.
            List<WorkspaceToolbarItem> controls = new List<WorkspaceToolbarItem>();

            // The input is enumerated once, in its own order, and that order is the order of the
            // toolbar items. A type that appears twice gives two separate item instances. An empty
            // sequence gives an empty list.
            foreach (ToolbarControlType controlType in controlTypes)
            {
                // CreateControl returns null for any control type that its switch does not map, so
                // the result has to be checked before use.
                WorkspaceToolbarItem control = CreateControl(controlType, workspace);

                // If this is a button, wrap it in a group.
                if (control is WorkspaceToolbarButton)
                {
                    // The group takes the loop's controlType, not one read from the button, and
                    // its title is the button's Text. So buttons built without a control type in
                    // CreateControl still end up in a group that records the requested type.
                    control = new WorkspaceToolbarGroup(controlType, control.Text, new List<WorkspaceToolbarButton>() { control as WorkspaceToolbarButton });
                }

                // The wrap step runs first and is still safe on null, because an `is` test on a
                // null reference is false and the wrap is skipped. Unmapped types are dropped here
                // without an error. For example, [MoveToBack, OrderGroup, Space] gives a
                // one-button group around MoveToBackCommand, the four-button order group and a
                // fixed spacer. If one of those types were unmapped, the list would simply be one
                // item shorter.
                if (control != null)
                {
                    controls.Add(control);
                }
            }

            return controls;
        }

        /// <summary>
        /// Creates a workspace control from a given control type.
        /// </summary>
        /// <param name="controlType">The control type to return.</param>
        /// <param name="workspace">The workspace in which this control belongs.</param>
        /// <returns>A workspace control representing the given control type.</returns>
        public static WorkspaceToolbarItem CreateControl(ToolbarControlType controlType, Workspace workspace)
        {
            // Every mapped case builds and returns new objects. Groups get a title from
            // StringTable and a list of command buttons in display order. Single controls get one
            // command type. A few cases build readouts or spacers with no command at all.
            switch (controlType)
            {
                case ToolbarControlType.WorkspaceGroup:
                    // The buttons for this group come from the workspace provider service at the
                    // moment of the call, so a workspace registered later will not appear until
                    // the group is built again.
                    return new WorkspaceToolbarGroup(controlType, StringTable.WorkspaceGroup_Text, CreateWorkspaceToolbarItems());

                case ToolbarControlType.UserStatus:
                    // A group can hold a single button. Here the button appears under the
                    // UserStatus title instead of the button's own Text, which is what the wrap in
                    // CreateControls would give.
                    return new WorkspaceToolbarGroup(controlType, StringTable.UserStatus_Text,
                        new List<WorkspaceToolbarButton>() { new WorkspaceToolbarButton(typeof(ShowUserStatusCommand)) });

                case ToolbarControlType.DefaultsGroup:
                    return new WorkspaceToolbarGroup(controlType, StringTable.DefaultsGroup_Text,
                        new List<WorkspaceToolbarButton>() { new WorkspaceToolbarButton(typeof(SynchroniseDocumentDefaultsCommand)), new WorkspaceToolbarButton(typeof(ResetDocumentDefaultsCommand)) });

                // The order of the four buttons runs from back to front, and that list order is
                // the order in which they are shown.
                case ToolbarControlType.OrderGroup:
                    return new WorkspaceToolbarGroup(controlType, StringTable.OrderGroup_Text,
                        new List<WorkspaceToolbarButton>() { new WorkspaceToolbarButton(typeof(MoveToBackCommand)), new WorkspaceToolbarButton(typeof(BackOneCommand)), new WorkspaceToolbarButton(typeof(ForwardOneCommand)), new WorkspaceToolbarButton(typeof(MoveToFrontCommand)) });

                case ToolbarControlType.AlignmentGroup:
                    return new WorkspaceToolbarGroup(controlType, StringTable.AlignmentGroup_Text,
                        new List<WorkspaceToolbarButton>() { new WorkspaceToolbarButton(typeof(AlignLeftCommand)), new WorkspaceToolbarButton(typeof(AlignCentreCommand)), new WorkspaceToolbarButton(typeof(AlignRightCommand)), new WorkspaceToolbarButton(typeof(AlignTopCommand)), new WorkspaceToolbarButton(typeof(AlignMiddleCommand)), new WorkspaceToolbarButton(typeof(AlignBottomCommand)) });

                case ToolbarControlType.DistributeGroup:
                    return new WorkspaceToolbarGroup(controlType, StringTable.DistributeGroup_Text,
                        new List<WorkspaceToolbarButton>() { new WorkspaceToolbarButton(typeof(DistributeLeftCommand)), new WorkspaceToolbarButton(typeof(DistributeHorizontallyCommand)), new WorkspaceToolbarButton(typeof(DistributeRightCommand)), new WorkspaceToolbarButton(typeof(DistributeTopCommand)), new WorkspaceToolbarButton(typeof(DistributeVerticallyCommand)), new WorkspaceToolbarButton(typeof(DistributeBottomCommand)) });

                case ToolbarControlType.SpaceGroup:
                    return new WorkspaceToolbarGroup(controlType, StringTable.SpaceGroup_Text,
                        new List<WorkspaceToolbarButton>() { new WorkspaceToolbarButton(typeof(SpaceHorizontallyCommand)), new WorkspaceToolbarButton(typeof(SpaceVerticallyCommand)) });

                case ToolbarControlType.OperationGroup:
                    return new WorkspaceToolbarGroup(controlType, StringTable.OperationGroup_Text,
                        new List<WorkspaceToolbarButton>() { new WorkspaceToolbarButton(typeof(AddCommand)), new WorkspaceToolbarButton(typeof(SubtractCommand)), new WorkspaceToolbarButton(typeof(IntersectCommand)), new WorkspaceToolbarButton(typeof(CombineCommand)), new WorkspaceToolbarButton(typeof(DivideCommand)) });

                case ToolbarControlType.InsertionTargetGroup:
                    return new WorkspaceToolbarGroup(controlType, StringTable.InsertionTargetGroup_Text,
                        new List<WorkspaceToolbarButton>() { new WorkspaceToolbarButton(typeof(InsertTargetBehindCommand)), new WorkspaceToolbarButton(typeof(InsertTargetTopCommand)), new WorkspaceToolbarButton(typeof(InsertTargetInsideCommand)) });

                // TransformGroup ends with the same two rotate commands that RotationGroup holds
                // on their own, so editing either list does not change the other.
                case ToolbarControlType.TransformGroup:
                    return new WorkspaceToolbarGroup(controlType, StringTable.TransformGroup_Text,
                        new List<WorkspaceToolbarButton>() { new WorkspaceToolbarButton(typeof(FlipHorizontalCommand)), new WorkspaceToolbarButton(typeof(FlipVerticalCommand)), new WorkspaceToolbarButton(typeof(RotateAnticlockwiseCommand)), new WorkspaceToolbarButton(typeof(RotateClockwiseCommand)) });

                case ToolbarControlType.RotationGroup:
                    return new WorkspaceToolbarGroup(controlType, StringTable.RotationGroup_Text,
                        new List<WorkspaceToolbarButton>() { new WorkspaceToolbarButton(typeof(RotateAnticlockwiseCommand)), new WorkspaceToolbarButton(typeof(RotateClockwiseCommand)) });

                // DevelopRotationGroup reuses the RotationGroup title but holds the Develop rotate
                // commands, so the two groups look alike but run different commands.
                case ToolbarControlType.DevelopRotationGroup:
                    return new WorkspaceToolbarGroup(controlType, StringTable.RotationGroup_Text,
                        new List<WorkspaceToolbarButton>() { new WorkspaceToolbarButton(typeof(DevelopRotateAnticlockwiseCommand)), new WorkspaceToolbarButton(typeof(DevelopRotateClockwiseCommand)) });

                case ToolbarControlType.WrappingGroup:
                    return new WorkspaceToolbarGroup(controlType, StringTable.WrappingGroup_Text,
                        new List<WorkspaceToolbarButton>() { new WorkspaceToolbarButton(typeof(ShowTextWrapDialogCommand)), new WorkspaceToolbarButton(typeof(EditTextWrapShapeCommand)), new WorkspaceToolbarButton(typeof(ResetTextWrapShapeCommand)) });

                case ToolbarControlType.PinToTextGroup:
                    return new WorkspaceToolbarGroup(controlType, StringTable.PinToTextGroup_Text,
                        new List<WorkspaceToolbarButton>() { new WorkspaceToolbarButton(typeof(FloatWithTextCommand)), new WorkspaceToolbarButton(typeof(InlineInTextCommand)) });

                // This group mixes two plain buttons with a split popup button. That compiles
                // because the split popup button can be stored in a List of
                // WorkspaceToolbarButton.
                case ToolbarControlType.SnappingGroup:
                    // The last entry is a split popup for the Velmelia.Affinity.Commands
                    // SnappingCommand, not the Interop one used by the standalone Snapping
                    // control.
                    return new WorkspaceToolbarGroup(controlType, StringTable.SnappingGroup_Text,
                        new List<WorkspaceToolbarButton>() {
                            new WorkspaceToolbarButton(typeof(PixelAlignCommand)),
                            new WorkspaceToolbarButton(typeof(WholePixelMovementCommand)),
                            new WorkspaceToolbarSplitPopupButton(typeof(Velmelia.Affinity.Commands.SnappingCommand))
                        });

                case ToolbarControlType.BaselineGridGroup:
                    return new WorkspaceToolbarGroup(controlType, StringTable.BaselineGridGroup_Text,
                        new List<WorkspaceToolbarButton>() { new WorkspaceToolbarButton(typeof(ShowBaselineGridManagerCommand)) });

                // This group holds only the split popup for the same Affinity SnappingCommand that
                // ends the SnappingGroup above.
                case ToolbarControlType.LayoutSnappingGroup:
                    return new WorkspaceToolbarGroup(controlType, StringTable.LayoutSnappingGroup_Text,
                        new List<WorkspaceToolbarButton>() { new WorkspaceToolbarSplitPopupButton(typeof(Velmelia.Affinity.Commands.SnappingCommand)) });

                case ToolbarControlType.ViewModeGroup:
                    // This case and AdvancedViewModeGroup are the only ones that read the
                    // workspace argument. For every other type, a null workspace is never
                    // dereferenced here.
                    return new WorkspaceToolbarGroup(controlType, StringTable.ViewModeGroup_Text, CreateViewModeToolbarItems(workspace, false));

                case ToolbarControlType.AdvancedViewModeGroup:
                    return new WorkspaceToolbarGroup(controlType, StringTable.ViewModeAdvancedGroup_Text, CreateViewModeToolbarItems(workspace, true));

                // The slice order group uses its own Slice commands but shares the title text of
                // the ordinary order group.
                case ToolbarControlType.SliceOrderGroup:
                    return new WorkspaceToolbarGroup(controlType, StringTable.OrderGroup_Text,
                        new List<WorkspaceToolbarButton>() { new WorkspaceToolbarButton(typeof(SliceMoveToBackCommand)), new WorkspaceToolbarButton(typeof(SliceBackOneCommand)), new WorkspaceToolbarButton(typeof(SliceForwardOneCommand)), new WorkspaceToolbarButton(typeof(SliceMoveToFrontCommand)) });

                // SliceAlignmentGroup, SliceDistributeGroup and SliceSpaceGroup build exactly the
                // same command lists and titles as their non-slice versions. Only the control type
                // stored on the group differs.
                case ToolbarControlType.SliceAlignmentGroup:
                    return new WorkspaceToolbarGroup(controlType, StringTable.AlignmentGroup_Text,
                        new List<WorkspaceToolbarButton>() { new WorkspaceToolbarButton(typeof(AlignLeftCommand)), new WorkspaceToolbarButton(typeof(AlignCentreCommand)), new WorkspaceToolbarButton(typeof(AlignRightCommand)), new WorkspaceToolbarButton(typeof(AlignTopCommand)), new WorkspaceToolbarButton(typeof(AlignMiddleCommand)), new WorkspaceToolbarButton(typeof(AlignBottomCommand)) });

                case ToolbarControlType.SliceDistributeGroup:
                    return new WorkspaceToolbarGroup(controlType, StringTable.DistributeGroup_Text,
                        new List<WorkspaceToolbarButton>() { new WorkspaceToolbarButton(typeof(DistributeLeftCommand)), new WorkspaceToolbarButton(typeof(DistributeHorizontallyCommand)), new WorkspaceToolbarButton(typeof(DistributeRightCommand)), new WorkspaceToolbarButton(typeof(DistributeTopCommand)), new WorkspaceToolbarButton(typeof(DistributeVerticallyCommand)), new WorkspaceToolbarButton(typeof(DistributeBottomCommand)) });

                case ToolbarControlType.SliceSpaceGroup:
                    return new WorkspaceToolbarGroup(controlType, StringTable.SpaceGroup_Text,
                        new List<WorkspaceToolbarButton>() { new WorkspaceToolbarButton(typeof(SpaceHorizontallyCommand)), new WorkspaceToolbarButton(typeof(SpaceVerticallyCommand)) });

                // Single command buttons are built with their control type. When they are
                // requested through CreateControls, each one is then wrapped in its own group.
                case ToolbarControlType.MoveToBack:
                    return new WorkspaceToolbarButton(controlType, typeof(MoveToBackCommand));

                case ToolbarControlType.BackOne:
                    return new WorkspaceToolbarButton(controlType, typeof(BackOneCommand));

                case ToolbarControlType.ForwardOne:
                    return new WorkspaceToolbarButton(controlType, typeof(ForwardOneCommand));

                case ToolbarControlType.MoveToFront:
                    return new WorkspaceToolbarButton(controlType, typeof(MoveToFrontCommand));

                case ToolbarControlType.Add:
                    return new WorkspaceToolbarButton(controlType, typeof(AddCommand));

                case ToolbarControlType.Subtract:
                    return new WorkspaceToolbarButton(controlType, typeof(SubtractCommand));

                case ToolbarControlType.Intersect:
                    return new WorkspaceToolbarButton(controlType, typeof(IntersectCommand));

                case ToolbarControlType.Divide:
                    return new WorkspaceToolbarButton(controlType, typeof(DivideCommand));

                case ToolbarControlType.Combine:
                    return new WorkspaceToolbarButton(controlType, typeof(CombineCommand));

                case ToolbarControlType.InsertBehind:
                    return new WorkspaceToolbarButton(controlType, typeof(InsertTargetBehindCommand));

                case ToolbarControlType.InsertTop:
                    return new WorkspaceToolbarButton(controlType, typeof(InsertTargetTopCommand));

                case ToolbarControlType.InsertInside:
                    return new WorkspaceToolbarButton(controlType, typeof(InsertTargetInsideCommand));

                // Unlike most single buttons, this one gets no control type. When it is requested
                // through CreateControls, the wrapping group still receives the Snapping type from
                // the loop.
                case ToolbarControlType.Snapping:
                    // This is the Velmelia.Interop.Persona SnappingCommand. The Snapping and
                    // Layout Snapping groups use the Velmelia.Affinity.Commands type of the same
                    // name. Both namespaces are imported, so each use must stay fully qualified,
                    // or the name will not compile.
                    return new WorkspaceToolbarButton(typeof(Velmelia.Interop.Persona.Commands.SnappingCommand));

                case ToolbarControlType.FlipHorizontal:
                    return new WorkspaceToolbarButton(controlType, typeof(FlipHorizontalCommand));

                case ToolbarControlType.FlipVertical:
                    return new WorkspaceToolbarButton(controlType, typeof(FlipVerticalCommand));

                case ToolbarControlType.RotateAnticlockwise:
                    return new WorkspaceToolbarButton(controlType, typeof(RotateAnticlockwiseCommand));

                case ToolbarControlType.RotateClockwise:
                    return new WorkspaceToolbarButton(controlType, typeof(RotateClockwiseCommand));

                // AlignmentPopup and SliceAlignmentPopup create the same popup command and differ
                // only in the control type they record.
                case ToolbarControlType.AlignmentPopup:
                    return new WorkspaceToolbarPopupButton(controlType, typeof(AlignmentPopupCommand));

                case ToolbarControlType.SliceAlignmentPopup:
                    return new WorkspaceToolbarPopupButton(controlType, typeof(AlignmentPopupCommand));

                case ToolbarControlType.AlignLeft:
                    return new WorkspaceToolbarButton(controlType, typeof(AlignLeftCommand));

                case ToolbarControlType.AlignCentre:
                    return new WorkspaceToolbarButton(controlType, typeof(AlignCentreCommand));

                case ToolbarControlType.AlignRight:
                    return new WorkspaceToolbarButton(controlType, typeof(AlignRightCommand));

                case ToolbarControlType.AlignTop:
                    return new WorkspaceToolbarButton(controlType, typeof(AlignTopCommand));

                case ToolbarControlType.AlignMiddle:
                    return new WorkspaceToolbarButton(controlType, typeof(AlignMiddleCommand));

                case ToolbarControlType.AlignBottom:
                    return new WorkspaceToolbarButton(controlType, typeof(AlignBottomCommand));

                case ToolbarControlType.DistributeLeft:
                    return new WorkspaceToolbarButton(controlType, typeof(DistributeLeftCommand));

                case ToolbarControlType.DistributeHorizontally:
                    return new WorkspaceToolbarButton(controlType, typeof(DistributeHorizontallyCommand));

                case ToolbarControlType.DistributeRight:
                    return new WorkspaceToolbarButton(controlType, typeof(DistributeRightCommand));

                case ToolbarControlType.DistributeTop:
                    return new WorkspaceToolbarButton(controlType, typeof(DistributeTopCommand));

                case ToolbarControlType.DistributeVertically:
                    return new WorkspaceToolbarButton(controlType, typeof(DistributeVerticallyCommand));

                case ToolbarControlType.DistributeBottom:
                    return new WorkspaceToolbarButton(controlType, typeof(DistributeBottomCommand));

                case ToolbarControlType.SpaceHorizontally:
                    return new WorkspaceToolbarButton(controlType, typeof(SpaceHorizontallyCommand));

                case ToolbarControlType.SpaceVertically:
                    return new WorkspaceToolbarButton(controlType, typeof(SpaceVerticallyCommand));

                case ToolbarControlType.ShowAssistantOptions:
                    return new WorkspaceToolbarButton(controlType, typeof(ShowAssistantManagerCommand));

                // The four auto-enhance commands are offered both as this group and as separate
                // single buttons in the cases below. Each request creates new button instances.
                case ToolbarControlType.AutoEnhanceGroup:
                    return new WorkspaceToolbarGroup(controlType, StringTable.AutoEnhanceGroup_Text,
                        new List<WorkspaceToolbarButton>() { new WorkspaceToolbarButton(typeof(AutoLevelsCommand)), new WorkspaceToolbarButton(typeof(AutoContrastCommand)), new WorkspaceToolbarButton(typeof(AutoColoursCommand)), new WorkspaceToolbarButton(typeof(AutoWhiteBalanceCommand)) });

                case ToolbarControlType.AutoLevels:
                    return new WorkspaceToolbarButton(controlType, typeof(AutoLevelsCommand));

                case ToolbarControlType.AutoContrast:
                    return new WorkspaceToolbarButton(controlType, typeof(AutoContrastCommand));

                case ToolbarControlType.AutoColours:
                    return new WorkspaceToolbarButton(controlType, typeof(AutoColoursCommand));

                case ToolbarControlType.AutoWhiteBalance:
                    return new WorkspaceToolbarButton(controlType, typeof(AutoWhiteBalanceCommand));

                case ToolbarControlType.PixelSelectionGroup:
                    return new WorkspaceToolbarGroup(controlType, StringTable.PixelSelectionGroup_Text,
                        new List<WorkspaceToolbarButton>() { new WorkspaceToolbarButton(typeof(SelectAllPixelsCommand)), new WorkspaceToolbarButton(typeof(DeselectPixelsCommand)), new WorkspaceToolbarButton(typeof(InvertPixelSelectionCommand)) });

                // The pixel selection buttons, like the geometry, Develop rotate and view-mode
                // buttons further down, use the constructor without a control type.
                case ToolbarControlType.SelectAllPixels:
                    return new WorkspaceToolbarButton(typeof(SelectAllPixelsCommand));

                case ToolbarControlType.DeselectPixels:
                    return new WorkspaceToolbarButton(typeof(DeselectPixelsCommand));

                case ToolbarControlType.InvertPixelSelection:
                    return new WorkspaceToolbarButton(typeof(InvertPixelSelectionCommand));

                // Unlike AlignmentPopup, which is returned as a bare popup button, the quick mask
                // popup is returned as a split popup button already placed inside a titled group.
                case ToolbarControlType.QuickMaskPopup:
                    return new WorkspaceToolbarGroup(controlType, StringTable.QuickMaskPopup_Text, new List<WorkspaceToolbarButton>() { new WorkspaceToolbarSplitPopupButton(typeof(QuickMaskPopupCommand)) });

                // Both Liquify groups list their commands in the same order as the standalone
                // cases that follow them: reset, save, load for the mesh, then clear, fill, invert
                // for the mask.
                case ToolbarControlType.LiquifyMeshGroup:
                    return new WorkspaceToolbarGroup(controlType, StringTable.LiquifyMeshGroup_Text,
                        new List<WorkspaceToolbarButton>() { new WorkspaceToolbarButton(typeof(LiquifyResetMeshCommand)), new WorkspaceToolbarButton(typeof(LiquifySaveMeshCommand)), new WorkspaceToolbarButton(typeof(LiquifyLoadMeshCommand)) });

                case ToolbarControlType.LiquifyResetMesh:
                    return new WorkspaceToolbarButton(controlType, typeof(LiquifyResetMeshCommand));

                case ToolbarControlType.LiquifySaveMesh:
                    return new WorkspaceToolbarButton(controlType, typeof(LiquifySaveMeshCommand));

                case ToolbarControlType.LiquifyLoadMesh:
                    return new WorkspaceToolbarButton(controlType, typeof(LiquifyLoadMeshCommand));

                case ToolbarControlType.LiquifyMaskGroup:
                    return new WorkspaceToolbarGroup(controlType, StringTable.LiquifyMaskGroup_Text,
                        new List<WorkspaceToolbarButton>() { new WorkspaceToolbarButton(typeof(LiquifyClearMaskCommand)), new WorkspaceToolbarButton(typeof(LiquifyFillMaskCommand)), new WorkspaceToolbarButton(typeof(LiquifyInvertMaskCommand)) });

                case ToolbarControlType.LiquifyClearMask:
                    return new WorkspaceToolbarButton(controlType, typeof(LiquifyClearMaskCommand));

                case ToolbarControlType.LiquifyFillMask:
                    return new WorkspaceToolbarButton(controlType, typeof(LiquifyFillMaskCommand));

                case ToolbarControlType.LiquifyInvertMask:
                    return new WorkspaceToolbarButton(controlType, typeof(LiquifyInvertMaskCommand));

                // The split view mode group offers single, split and mirror. The three standalone
                // cases after it build the same commands one at a time.
                case ToolbarControlType.SplitViewModeGroup:
                    return new WorkspaceToolbarGroup(controlType, StringTable.SplitViewModeGroup_Text,
                        new List<WorkspaceToolbarButton>() { new WorkspaceToolbarButton(typeof(SingleViewModeCommand)), new WorkspaceToolbarButton(typeof(SplitViewModeCommand)), new WorkspaceToolbarButton(typeof(MirrorViewModeCommand)) });

                case ToolbarControlType.SplitViewModeSingle:
                    return new WorkspaceToolbarButton(controlType, typeof(SingleViewModeCommand));

                case ToolbarControlType.SplitViewModeSplit:
                    return new WorkspaceToolbarButton(controlType, typeof(SplitViewModeCommand));

                case ToolbarControlType.SplitViewModeMirror:
                    return new WorkspaceToolbarButton(controlType, typeof(MirrorViewModeCommand));

                case ToolbarControlType.InpaintPanorama:
                    return new WorkspaceToolbarButton(controlType, typeof(InpaintPanoramaCommand));

                case ToolbarControlType.RawReadout:
                    // The readout gets only the control type. No command type is passed, so it has
                    // no command behind it here.
                    return new WorkspaceToolbarRawReadout(controlType);

                // The sync group holds before, after and swap, and each of these can also be
                // requested as a standalone button.
                case ToolbarControlType.SplitViewSyncGroup:
                    return new WorkspaceToolbarGroup(controlType, StringTable.SplitViewSyncGroup_Text,
                        new List<WorkspaceToolbarButton>() { new WorkspaceToolbarButton(typeof(SplitViewSyncBeforeCommand)), new WorkspaceToolbarButton(typeof(SplitViewSyncAfterCommand)), new WorkspaceToolbarButton(typeof(SplitViewSyncSwapCommand)) });

                case ToolbarControlType.SplitViewSyncBefore:
                    return new WorkspaceToolbarButton(controlType, typeof(SplitViewSyncBeforeCommand));

                case ToolbarControlType.SplitViewSyncAfter:
                    return new WorkspaceToolbarButton(controlType, typeof(SplitViewSyncAfterCommand));

                case ToolbarControlType.SplitViewSyncSwap:
                    return new WorkspaceToolbarButton(controlType, typeof(SplitViewSyncSwapCommand));

                // Each clipped toggle appears both in this group and as a standalone button below,
                // with the group in highlights, shadows, tones order.
                case ToolbarControlType.ClippedGroup:
                    return new WorkspaceToolbarGroup(controlType, StringTable.ClippedGroup_Text,
                        new List<WorkspaceToolbarButton>() { new WorkspaceToolbarButton(typeof(ToggleClippedHighlightsCommand)), new WorkspaceToolbarButton(typeof(ToggleClippedShadowsCommand)), new WorkspaceToolbarButton(typeof(ToggleClippedTonesCommand)) });

                case ToolbarControlType.ShowDevelopAssistantOptions:
                    return new WorkspaceToolbarButton(controlType, typeof(ShowDevelopAssistantManagerCommand));

                case ToolbarControlType.ClippedHighlights:
                    return new WorkspaceToolbarButton(controlType, typeof(ToggleClippedHighlightsCommand));

                case ToolbarControlType.ClippedShadows:
                    return new WorkspaceToolbarButton(controlType, typeof(ToggleClippedShadowsCommand));

                case ToolbarControlType.ClippedTones:
                    return new WorkspaceToolbarButton(controlType, typeof(ToggleClippedTonesCommand));

                // The PreviewMode control type is backed by the command that toggles hiding all
                // guides.
                case ToolbarControlType.PreviewMode:
                    return new WorkspaceToolbarButton(controlType, typeof(ToggleHideAllGuidesCommand));

                // FlexibleSpace and Space build the same type. Only the IsFlexible flag below
                // tells them apart.
                case ToolbarControlType.FlexibleSpace:
                    return new WorkspaceToolbarFlexibleSpace(controlType);

                case ToolbarControlType.Space:
                    var space = new WorkspaceToolbarFlexibleSpace(controlType);
                    // The flag is set after construction, so the fixed spacer differs from the
                    // flexible one only in whatever the construction default of IsFlexible is.
                    space.IsFlexible = false;
                    return space;

                case ToolbarControlType.DevelopRotateAnticlockwise:
                    return new WorkspaceToolbarButton(typeof(DevelopRotateAnticlockwiseCommand));

                case ToolbarControlType.DevelopRotateClockwise:
                    return new WorkspaceToolbarButton(typeof(DevelopRotateClockwiseCommand));

                // The geometry group lists merge, separate, fill holes, remove inner curves and
                // key cut, in that order, and each can also be requested alone.
                case ToolbarControlType.GeometryGroup:
                    return new WorkspaceToolbarGroup(controlType, StringTable.GeometryGroup_Text,
                        new List<WorkspaceToolbarButton>() { new WorkspaceToolbarButton(typeof(MergeCurvesCommand)), new WorkspaceToolbarButton(typeof(SeparateCurvesCommand)), new WorkspaceToolbarButton(typeof(FillHolesCommand)), new WorkspaceToolbarButton(typeof(RemoveInnerCurvesCommand)), new WorkspaceToolbarButton(typeof(KeyCutCurvesCommand)) });

                case ToolbarControlType.MergeCurves:
                    return new WorkspaceToolbarButton(typeof(MergeCurvesCommand));

                case ToolbarControlType.SeparateCurves:
                    return new WorkspaceToolbarButton(typeof(SeparateCurvesCommand));

                case ToolbarControlType.FillHoles:
                    return new WorkspaceToolbarButton(typeof(FillHolesCommand));

                case ToolbarControlType.RemoveInnerCurves:
                    return new WorkspaceToolbarButton(typeof(RemoveInnerCurvesCommand));

                case ToolbarControlType.KeyCutCurves:
                    return new WorkspaceToolbarButton(typeof(KeyCutCurvesCommand));

                case ToolbarControlType.GreyscaleViewMode:
                    return new WorkspaceToolbarButton(typeof(GreyscaleViewModeCommand));

                case ToolbarControlType.FXViewMode:
                    return new WorkspaceToolbarButton(typeof(FXViewModeCommand));

                // Types with no case fall through to the null return below. CreateControls relies
                // on that null to drop them.
                default:
                    break;
            }

            // Reached only from the default branch, because every case above returns directly.
            return null;
        }

        /// <summary>
        /// Creates the view mode buttons for the given workspace.
        /// </summary>
        /// <param name="workspace">The view workspace that owns these controls.</param>
        /// <param name="advanced">Whether the advanced set of view modes is included.</param>
        /// <returns>A list of workspace toolbar items.</returns>
        private static List<WorkspaceToolbarButton> CreateViewModeToolbarItems(Workspace workspace, bool advanced)
        {
            // The raster check comes before the advanced check, so a raster-view workspace always
            // gets the single Pixel2x button, even when advanced is true. Because workspace is
            // dereferenced here, a null workspace fails for either view-mode group.
            if (workspace.IsRasterView)
            {
                return new List<WorkspaceToolbarButton>()
                {
                    new WorkspaceToolbarButton(typeof(Pixel2xViewModeCommand))
                };
            }

            // When the view is not raster, the advanced set is the standard three buttons plus
            // CAD. For example, IsRasterView false and advanced true gives Pixel, Pixel2x,
            // Wireframe and CAD, while advanced false gives the first three.
            if (advanced == true)
            {
                return new List<WorkspaceToolbarButton>()
                {
                    new WorkspaceToolbarButton(typeof(PixelViewModeCommand)),
                    new WorkspaceToolbarButton(typeof(Pixel2xViewModeCommand)),
                    new WorkspaceToolbarButton(typeof(WireframeViewModeCommand)),
                    new WorkspaceToolbarButton(typeof(CADViewModeCommand)),
                };
            }

            // This is the default set for non-raster views when advanced is false. Each branch
            // returns a new list, so callers may change it freely.
            return new List<WorkspaceToolbarButton>()
            {
                new WorkspaceToolbarButton(typeof(PixelViewModeCommand)),
                new WorkspaceToolbarButton(typeof(Pixel2xViewModeCommand)),
                new WorkspaceToolbarButton(typeof(WireframeViewModeCommand)),
            };
        }

        /// <summary>
        /// Creates the workspace toolbar items, which represent the workspace buttons in the workspace tabs
        /// above the toolbar.
        /// </summary>
        /// <returns>A list of workspace toolbar items.</returns>
        private static List<WorkspaceToolbarButton> CreateWorkspaceToolbarItems()
        {
            // There is one button for each registered workspace, in the provider's index order. A
            // provider with no workspaces gives an empty list, and so a WorkspaceGroup with no
            // buttons.
            List<WorkspaceToolbarButton> workspaceButtons = new List<WorkspaceToolbarButton>();

            // The service is looked up through the current application on each call, so this
            // method needs Application.Current to have been set up first.
            IWorkspaceProviderService workspaceProvider = Application.Current.GetService<IWorkspaceProviderService>();
            // Count is read again on every pass of the loop, and the indices run from 0 to Count
            // minus 1.
            for (int n = 0; n < workspaceProvider.Count; n++)
            {
                // The explicit cast throws InvalidCastException if the provider returns an object
                // that is not a Workspace, and the whole group then fails to build.
                Workspace workspace = (Workspace)workspaceProvider.Get(n);
                // Each workspace supplies its own CommandType for its button. The object
                // initializer sets the three appearance properties after the constructor runs, so
                // these values win over any defaults that constructor sets.
                workspaceButtons.Add(new WorkspaceToolbarButton(workspace.CommandType)
                {
                    HasBackground = false,
                    IconSize = 24,
                    HasPadding = true
                });
            }

            // The list is returned to CreateControl, which places it inside the WorkspaceGroup
            // titled group.
            return workspaceButtons;
        }
    }
}
