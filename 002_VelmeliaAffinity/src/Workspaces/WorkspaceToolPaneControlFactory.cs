/*
 * Turns lists of tool pane item ids into the control objects that a tool pane is built from. The
 * list overload of Create walks the ids in order and calls the single-id Create for each one. That
 * method switches on the id and returns a separator, a single button bound to a ToolType, or a
 * flyout that holds its own newly built child buttons. The shape flyout is built by
 * CreateShapeFlyout, the only place where the workspace argument is read, so its contents depend
 * on the workspace type and the current local day. No state is kept between calls, and every call
 * builds new objects.
 */
using System.Collections.Generic;
using System;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Affinity.Resources;

namespace Velmelia.Affinity.Workspaces
{
    /// <summary>
    /// Has no fields and only static methods, so calls from different callers share nothing, and
    /// each control that is returned belongs to the caller that asked for it.
    /// </summary>
    public class WorkspaceToolPaneControlFactory
    {
        /// <summary>
        /// Builds one control per id and keeps the input order, so the result has exactly as many
        /// entries as ids yields. Ids that the single-id Create has no case for are not skipped;
        /// their null is added. For [Separator, Select, an id without a case] the list is
        /// [separator, Select button, null], so code that reads it must allow for null entries. An
        /// empty sequence gives an empty list. A null sequence makes the foreach throw
        /// NullReferenceException. The workspace is passed unchanged to each call.
        /// </summary>
        public static List<WorkspaceToolPaneControl> Create(IEnumerable<WorkspaceToolPaneItemId> ids, Workspace workspace)
        {
            // A new list is made on every call, so the caller owns it and may change it without
            // affecting any other caller's result.
            List<WorkspaceToolPaneControl> workspaceToolPaneControls = new List<WorkspaceToolPaneControl>();
            // The ids are enumerated once, so a lazily built sequence runs its query here.
            // Repeated ids give separate, unrelated control instances, not one shared control.
            foreach (WorkspaceToolPaneItemId id in ids)
            {
                // Calls the single-id overload, not this method again: overload resolution picks
                // Create(WorkspaceToolPaneItemId, Workspace) because id is a single value.
                workspaceToolPaneControls.Add(Create(id, workspace));
            }
            return workspaceToolPaneControls;
        }

        /// <summary>
        /// Maps one id to a new control. The ToolType for each id is fixed in its case. Several
        /// ToolType names differ from their id names, such as Edge to Scale and Fill to VectorFill,
        /// so a new case cannot be written by renaming the id. Returns null for any id
        /// without a case.
        /// </summary>
        public static WorkspaceToolPaneControl Create(WorkspaceToolPaneItemId id, Workspace workspace)
        {
            // Every case builds new objects, even for ids that appear in several places. Node, for
            // example, is built as a standalone button and again inside both NodeFlyout and
            // PenNodeFlyout, and each of those is a distinct instance. Only ShapeFlyout reads the
            // workspace argument and every other case ignores it, so a null workspace matters only
            // there, where it is treated like any workspace that is not a VectorWorkspace.
            switch (id)
            {
                // This is the only case built without the id or a ToolType.
                case WorkspaceToolPaneItemId.Separator:
                    return new WorkspaceToolPaneSeparator();
                case WorkspaceToolPaneItemId.Select:
                    return new WorkspaceToolPaneButton(id, ToolType.Select);
                case WorkspaceToolPaneItemId.Artboard:
                    return new WorkspaceToolPaneButton(id, ToolType.Artboard);
                // Flyouts pass their own id, a label from StringTable and a list of child buttons.
                // The children's ids and ToolTypes are written out again here rather than obtained
                // by calling Create, so changing a standalone case does not change the matching
                // child. The two must be kept in step by hand.
                case WorkspaceToolPaneItemId.NodeFlyout:
                    return new WorkspaceToolPaneFlyout(id, StringTable.NodeFlyout_Text, new List<WorkspaceToolPaneButton>
                    {
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.Node, ToolType.Node),
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.Transform, ToolType.NodeTransform)
                    });
                // The Edge child maps to ToolType.Scale, the same as the standalone Edge case.
                // EdgeMove, EdgeRotate and EdgeScale each map to a ToolType of their own name.
                case WorkspaceToolPaneItemId.EdgeFlyout:
                    return new WorkspaceToolPaneFlyout(id, StringTable.EdgeFlyout_Text, new List<WorkspaceToolPaneButton>
                    {
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.Edge, ToolType.Scale),
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.EdgeMove, ToolType.EdgeMove),
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.EdgeRotate, ToolType.EdgeRotate),
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.EdgeScale, ToolType.EdgeScale),
                    });
                // The EdgeScale id further down has its own EdgeScale ToolType, so Edge and
                // EdgeScale select different tools even though Edge's ToolType is named Scale.
                case WorkspaceToolPaneItemId.Edge:
                    return new WorkspaceToolPaneButton(id, ToolType.Scale);
                case WorkspaceToolPaneItemId.Node:
                    return new WorkspaceToolPaneButton(id, ToolType.Node);
                case WorkspaceToolPaneItemId.Transform:
                    return new WorkspaceToolPaneButton(id, ToolType.NodeTransform);
                case WorkspaceToolPaneItemId.Corner:
                    return new WorkspaceToolPaneButton(id, ToolType.Corner);
                case WorkspaceToolPaneItemId.Contour:
                    return new WorkspaceToolPaneButton(id, ToolType.Contour);
                case WorkspaceToolPaneItemId.Pen:
                    return new WorkspaceToolPaneButton(id, ToolType.Pen);
                case WorkspaceToolPaneItemId.Pencil:
                    return new WorkspaceToolPaneButton(id, ToolType.Pencil);
                case WorkspaceToolPaneItemId.StrokeWidth:
                    return new WorkspaceToolPaneButton(id, ToolType.StrokeWidth);
                case WorkspaceToolPaneItemId.Knife:
                    return new WorkspaceToolPaneButton(id, ToolType.Knife);
                case WorkspaceToolPaneItemId.Brush:
                    return new WorkspaceToolPaneButton(id, ToolType.Brush);
                case WorkspaceToolPaneItemId.Fill:
                    return new WorkspaceToolPaneButton(id, ToolType.VectorFill);
                case WorkspaceToolPaneItemId.Transparency:
                    return new WorkspaceToolPaneButton(id, ToolType.VectorTransparency);
                // This is the only case that passes a command type as the third constructor
                // argument. The Pan, Zoom and other hand and zoom cases below pass null there and
                // put their command type in the fourth. WorkspaceToolPaneButton decides what each
                // slot means, so moving a type from one slot to the other changes the role it is
                // given.
                case WorkspaceToolPaneItemId.PlaceImage:
                    return new WorkspaceToolPaneButton(id, ToolType.VectorPlaceImage, typeof(PlaceVectorImageCommand));
                case WorkspaceToolPaneItemId.Crop:
                    return new WorkspaceToolPaneButton(id, ToolType.Crop);
                case WorkspaceToolPaneItemId.PictureFrameRectangle:
                    return new WorkspaceToolPaneButton(id, ToolType.PictureFrameRectangle);
                case WorkspaceToolPaneItemId.PictureFrameEllipse:
                    return new WorkspaceToolPaneButton(id, ToolType.PictureFrameEllipse);
                case WorkspaceToolPaneItemId.DataMerge:
                    return new WorkspaceToolPaneButton(id, ToolType.DataMerge);
                case WorkspaceToolPaneItemId.VectorFloodFill:
                    return new WorkspaceToolPaneButton(id, ToolType.VectorFloodFill);
                case WorkspaceToolPaneItemId.ShapeBuilder:
                    return new WorkspaceToolPaneButton(id, ToolType.ShapeBuilder);
                // ShapeRectangle and ShapeEllipse are built here for every workspace, but inside
                // the shape flyout they appear only when the workspace is not a VectorWorkspace.
                case WorkspaceToolPaneItemId.ShapeRectangle:
                    return new WorkspaceToolPaneButton(id, ToolType.ShapeRectangle);
                case WorkspaceToolPaneItemId.ShapeEllipse:
                    return new WorkspaceToolPaneButton(id, ToolType.ShapeEllipse);
                case WorkspaceToolPaneItemId.ShapePie:
                    return new WorkspaceToolPaneButton(id, ToolType.ShapePie);
                case WorkspaceToolPaneItemId.ShapeRoundedRectangle:
                    return new WorkspaceToolPaneButton(id, ToolType.ShapeRoundedRectangle);
                case WorkspaceToolPaneItemId.ShapeTriangle:
                    return new WorkspaceToolPaneButton(id, ToolType.ShapeTriangle);
                case WorkspaceToolPaneItemId.ShapeDiamond:
                    return new WorkspaceToolPaneButton(id, ToolType.ShapeDiamond);
                case WorkspaceToolPaneItemId.ShapeTrapezoid:
                    return new WorkspaceToolPaneButton(id, ToolType.ShapeTrapezoid);
                case WorkspaceToolPaneItemId.ShapePolygon:
                    return new WorkspaceToolPaneButton(id, ToolType.ShapePolygon);
                case WorkspaceToolPaneItemId.ShapeStar:
                    return new WorkspaceToolPaneButton(id, ToolType.ShapeStar);
                case WorkspaceToolPaneItemId.ShapeDoubleStar:
                    return new WorkspaceToolPaneButton(id, ToolType.ShapeDoubleStar);
                case WorkspaceToolPaneItemId.ShapeDonut:
                    return new WorkspaceToolPaneButton(id, ToolType.ShapeDonut);
                case WorkspaceToolPaneItemId.ShapeArrow:
                    return new WorkspaceToolPaneButton(id, ToolType.ShapeArrow);
                case WorkspaceToolPaneItemId.ShapeCog:
                    return new WorkspaceToolPaneButton(id, ToolType.ShapeCog);
                case WorkspaceToolPaneItemId.ShapeCloud:
                    return new WorkspaceToolPaneButton(id, ToolType.ShapeCloud);
                case WorkspaceToolPaneItemId.ShapeCalloutRoundRect:
                    return new WorkspaceToolPaneButton(id, ToolType.ShapeCalloutRoundRect);
                case WorkspaceToolPaneItemId.ShapeCalloutEllipse:
                    return new WorkspaceToolPaneButton(id, ToolType.ShapeCalloutEllipse);
                case WorkspaceToolPaneItemId.ShapeCrescent:
                    return new WorkspaceToolPaneButton(id, ToolType.ShapeCrescent);
                case WorkspaceToolPaneItemId.ShapeSegment:
                    return new WorkspaceToolPaneButton(id, ToolType.ShapeSegment);
                case WorkspaceToolPaneItemId.ShapeSquareStar:
                    return new WorkspaceToolPaneButton(id, ToolType.ShapeSquareStar);
                case WorkspaceToolPaneItemId.ShapeTear:
                    return new WorkspaceToolPaneButton(id, ToolType.ShapeTear);
                case WorkspaceToolPaneItemId.ShapeHeart:
                    return new WorkspaceToolPaneButton(id, ToolType.ShapeHeart);
                case WorkspaceToolPaneItemId.ShapeSpiral:
                    return new WorkspaceToolPaneButton(id, ToolType.ShapeSpiral);
                case WorkspaceToolPaneItemId.ShapeQRCode:
                    return new WorkspaceToolPaneButton(id, ToolType.ShapeQRCode);
                // This standalone case has no day check. The day-based InitiallyHidden flag is set
                // only inside CreateShapeFlyout, so a ShapeCat button built here keeps whatever
                // the button's own default is.
                case WorkspaceToolPaneItemId.ShapeCat:
                    return new WorkspaceToolPaneButton(id, ToolType.ShapeCat);
                case WorkspaceToolPaneItemId.ArtText:
                    return new WorkspaceToolPaneButton(id, ToolType.ArtText);
                case WorkspaceToolPaneItemId.FrameText:
                    return new WorkspaceToolPaneButton(id, ToolType.FrameText);
                case WorkspaceToolPaneItemId.TableText:
                    return new WorkspaceToolPaneButton(id, ToolType.TableText);
                case WorkspaceToolPaneItemId.ColourPicker:
                    return new WorkspaceToolPaneButton(id, ToolType.ColourPicker);
                case WorkspaceToolPaneItemId.FormatDropper:
                    return new WorkspaceToolPaneButton(id, ToolType.FormatDropper);
                case WorkspaceToolPaneItemId.Measure:
                    return new WorkspaceToolPaneButton(id, ToolType.Measure);
                case WorkspaceToolPaneItemId.Area:
                    return new WorkspaceToolPaneButton(id, ToolType.Area);
                // Pan is paired with ZoomToFitCommand and Zoom with ZoomTo100Command. The Liquify,
                // Panorama, Develop, ToneMap and AstroStack hand and zoom cases below share the
                // same pairing in the same fourth slot.
                case WorkspaceToolPaneItemId.Pan:
                    return new WorkspaceToolPaneButton(id, ToolType.Pan, null, typeof(ZoomToFitCommand));
                case WorkspaceToolPaneItemId.Zoom:
                    return new WorkspaceToolPaneButton(id, ToolType.Zoom, null, typeof(ZoomTo100Command));
                // Reuses the Select and Artboard ids as children, mapped to the same ToolTypes as
                // their standalone cases.
                case WorkspaceToolPaneItemId.SelectFlyout:
                    return new WorkspaceToolPaneFlyout(id, StringTable.SelectFlyout_Text, new List<WorkspaceToolPaneButton>
                    {
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.Select, ToolType.Select),
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.Artboard, ToolType.Artboard)
                    });
                // Handed to a helper because its contents depend on the workspace and on the
                // current day, while every other flyout has fixed children.
                case WorkspaceToolPaneItemId.ShapeFlyout:
                    return CreateShapeFlyout(id, workspace);
                case WorkspaceToolPaneItemId.TextFlyout:
                    return new WorkspaceToolPaneFlyout(id, StringTable.TextFlyout_Text, new List<WorkspaceToolPaneButton>
                    {
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.ArtText, ToolType.ArtText),
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.FrameText, ToolType.FrameText)
                    });
                case WorkspaceToolPaneItemId.UtilityFlyout:
                    return new WorkspaceToolPaneFlyout(id, StringTable.UtilityFlyout_Text, new List<WorkspaceToolPaneButton>
                    {
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.Measure, ToolType.Measure),
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.Area, ToolType.Area)
                    });
                case WorkspaceToolPaneItemId.PickerFlyout:
                    return new WorkspaceToolPaneFlyout(id, StringTable.PickerFlyout_Text, new List<WorkspaceToolPaneButton>
                    {
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.ColourPicker, ToolType.ColourPicker),
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.FormatDropper, ToolType.FormatDropper)
                    });
                // Holds Pencil, StrokeWidth and Brush but not Pen, which appears instead in
                // PenNodeFlyout next to Node.
                case WorkspaceToolPaneItemId.DrawingFlyout:
                    return new WorkspaceToolPaneFlyout(id, StringTable.DrawingFlyout_Text, new List<WorkspaceToolPaneButton>
                    {
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.Pencil, ToolType.Pencil),
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.StrokeWidth, ToolType.StrokeWidth),
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.Brush, ToolType.Brush)
                    });
                // The Zoom and Pan children here are built with only two arguments. Unlike the
                // standalone Pan and Zoom cases, they therefore carry no ZoomToFitCommand or
                // ZoomTo100Command type. Their order is also Zoom then Pan.
                case WorkspaceToolPaneItemId.ViewFlyout:
                    return new WorkspaceToolPaneFlyout(id, StringTable.ViewFlyout_Text, new List<WorkspaceToolPaneButton>
                    {
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.Zoom, ToolType.Zoom),
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.Pan, ToolType.Pan)
                    });
                // The children map Fill to VectorFill and Transparency to VectorTransparency, the
                // same ToolTypes as the standalone Fill and Transparency cases.
                case WorkspaceToolPaneItemId.FillFlyout:
                    return new WorkspaceToolPaneFlyout(id, StringTable.FillFlyout_Text, new List<WorkspaceToolPaneButton>
                    {
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.Fill, ToolType.VectorFill),
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.Transparency, ToolType.VectorTransparency)
                    });
                // The raster selection ids start here, and each maps to a ToolType of the same
                // name. The marquee ids are also children of MarqueeFlyout below, whose list puts
                // ColumnMarquee before RowMarquee, the reverse of these cases. The flyout receives
                // its list order, not the case order.
                case WorkspaceToolPaneItemId.RectangularMarquee:
                    return new WorkspaceToolPaneButton(id, ToolType.RectangularMarquee);
                case WorkspaceToolPaneItemId.EllipticalMarquee:
                    return new WorkspaceToolPaneButton(id, ToolType.EllipticalMarquee);
                case WorkspaceToolPaneItemId.RowMarquee:
                    return new WorkspaceToolPaneButton(id, ToolType.RowMarquee);
                case WorkspaceToolPaneItemId.ColumnMarquee:
                    return new WorkspaceToolPaneButton(id, ToolType.ColumnMarquee);
                case WorkspaceToolPaneItemId.FreeHandSelection:
                    return new WorkspaceToolPaneButton(id, ToolType.FreeHandSelection);
                case WorkspaceToolPaneItemId.RasterSelectionBrush:
                    return new WorkspaceToolPaneButton(id, ToolType.RasterSelectionBrush);
                case WorkspaceToolPaneItemId.RasterPixel:
                    return new WorkspaceToolPaneButton(id, ToolType.RasterPixel);
                case WorkspaceToolPaneItemId.RasterPaintBrush:
                    return new WorkspaceToolPaneButton(id, ToolType.RasterPaintBrush);
                case WorkspaceToolPaneItemId.RasterEraseBrush:
                    return new WorkspaceToolPaneButton(id, ToolType.RasterEraseBrush);
                case WorkspaceToolPaneItemId.RasterFloodFill:
                    return new WorkspaceToolPaneButton(id, ToolType.RasterFloodFill);
                case WorkspaceToolPaneItemId.RasterDodgeBrush:
                    return new WorkspaceToolPaneButton(id, ToolType.RasterDodgeBrush);
                case WorkspaceToolPaneItemId.RasterBurnBrush:
                    return new WorkspaceToolPaneButton(id, ToolType.RasterBurnBrush);
                case WorkspaceToolPaneItemId.RasterSmudgeBrush:
                    return new WorkspaceToolPaneButton(id, ToolType.RasterSmudgeBrush);
                case WorkspaceToolPaneItemId.RasterBlurBrush:
                    return new WorkspaceToolPaneButton(id, ToolType.RasterBlurBrush);
                case WorkspaceToolPaneItemId.RasterSharpenBrush:
                    return new WorkspaceToolPaneButton(id, ToolType.RasterSharpenBrush);
                // SliceCreation, SelectExportable, RasterCrop, ObjectSelection and
                // RasterFloodSelect are standalone buttons only; no flyout built here contains
                // them.
                case WorkspaceToolPaneItemId.SliceCreation:
                    return new WorkspaceToolPaneButton(id, ToolType.SliceCreation);
                case WorkspaceToolPaneItemId.SelectExportable:
                    return new WorkspaceToolPaneButton(id, ToolType.SelectExportable);
                case WorkspaceToolPaneItemId.RasterCrop:
                    return new WorkspaceToolPaneButton(id, ToolType.RasterCrop);
                case WorkspaceToolPaneItemId.ObjectSelection:
                    return new WorkspaceToolPaneButton(id, ToolType.ObjectSelection);
                case WorkspaceToolPaneItemId.RasterFloodSelect:
                    return new WorkspaceToolPaneButton(id, ToolType.RasterFloodSelect);
                case WorkspaceToolPaneItemId.MarqueeFlyout:
                    return new WorkspaceToolPaneFlyout(id, StringTable.MarqueeFlyout_Text, new List<WorkspaceToolPaneButton>
                    {
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.RectangularMarquee, ToolType.RectangularMarquee),
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.EllipticalMarquee, ToolType.EllipticalMarquee),
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.ColumnMarquee, ToolType.ColumnMarquee),
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.RowMarquee, ToolType.RowMarquee),
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.FreeHandSelection, ToolType.FreeHandSelection)
                    });
                case WorkspaceToolPaneItemId.RasterGradient:
                    return new WorkspaceToolPaneButton(id, ToolType.RasterGradient);
                // Mixes ids from different parts of this switch. RasterPaintBrush and RasterPixel
                // have cases above, and RasterColourReplacementBrush has its case just below.
                // RasterPaintMixerBrush, which also follows, is not one of the children.
                case WorkspaceToolPaneItemId.ColourBrushFlyout:
                    return new WorkspaceToolPaneFlyout(id, StringTable.ColourBrushFlyout_Text, new List<WorkspaceToolPaneButton>
                    {
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.RasterPaintBrush, ToolType.RasterPaintBrush),
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.RasterColourReplacementBrush, ToolType.RasterColourReplacementBrush),
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.RasterPixel, ToolType.RasterPixel)
                    });
                case WorkspaceToolPaneItemId.RasterColourReplacementBrush:
                    return new WorkspaceToolPaneButton(id, ToolType.RasterColourReplacementBrush);
                case WorkspaceToolPaneItemId.RasterPaintMixerBrush:
                    return new WorkspaceToolPaneButton(id, ToolType.RasterPaintMixerBrush);
                case WorkspaceToolPaneItemId.EraseFlyout:
                    return new WorkspaceToolPaneFlyout(id, StringTable.EraseFlyout_Text, new List<WorkspaceToolPaneButton>
                    {
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.RasterEraseBrush, ToolType.RasterEraseBrush),
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.RasterBackgroundEraseBrush, ToolType.RasterBackgroundEraseBrush),
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.RasterFloodErase, ToolType.RasterFloodErase)
                    });
                case WorkspaceToolPaneItemId.RasterBackgroundEraseBrush:
                    return new WorkspaceToolPaneButton(id, ToolType.RasterBackgroundEraseBrush);
                case WorkspaceToolPaneItemId.RasterFloodErase:
                    return new WorkspaceToolPaneButton(id, ToolType.RasterFloodErase);
                // Holds Dodge, Burn and Sponge. RasterSpongeBrush has its standalone case just
                // after this flyout. Case order in a switch does not affect matching, so where a
                // case sits only helps reading.
                case WorkspaceToolPaneItemId.AdjustmentBrushFlyout:
                    return new WorkspaceToolPaneFlyout(id, StringTable.AdjustmentBrushFlyout_Text, new List<WorkspaceToolPaneButton>
                    {
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.RasterDodgeBrush, ToolType.RasterDodgeBrush),
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.RasterBurnBrush, ToolType.RasterBurnBrush),
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.RasterSpongeBrush, ToolType.RasterSpongeBrush)
                    });
                case WorkspaceToolPaneItemId.RasterSpongeBrush:
                    return new WorkspaceToolPaneButton(id, ToolType.RasterSpongeBrush);
                // RasterCloneBrush and RasterUndoBrush are standalone only, and no flyout here
                // lists them.
                case WorkspaceToolPaneItemId.RasterCloneBrush:
                    return new WorkspaceToolPaneButton(id, ToolType.RasterCloneBrush);
                case WorkspaceToolPaneItemId.RasterUndoBrush:
                    return new WorkspaceToolPaneButton(id, ToolType.RasterUndoBrush);
                // Four children, with Smudge last here, while its standalone case sits earlier
                // next to Blur and Sharpen. RasterMedianBrush's standalone case follows this
                // flyout.
                case WorkspaceToolPaneItemId.SharpenBlurBrushFlyout:
                    return new WorkspaceToolPaneFlyout(id, StringTable.SharpenBlurBrushFlyout_Text, new List<WorkspaceToolPaneButton>
                    {
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.RasterBlurBrush, ToolType.RasterBlurBrush),
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.RasterSharpenBrush, ToolType.RasterSharpenBrush),
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.RasterMedianBrush, ToolType.RasterMedianBrush),
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.RasterSmudgeBrush, ToolType.RasterSmudgeBrush)
                    });
                case WorkspaceToolPaneItemId.RasterMedianBrush:
                    return new WorkspaceToolPaneButton(id, ToolType.RasterMedianBrush);
                // Five children mixing Raster-prefixed ids with Patch, BlemishRemoval and
                // RedEyeRemoval, whose ToolTypes have no Raster prefix either. These are separate
                // from DevelopBlemishRemoval and DevelopRedEyeRemoval, which have their own ids
                // and ToolTypes further down.
                case WorkspaceToolPaneItemId.HealFlyout:
                    return new WorkspaceToolPaneFlyout(id, StringTable.HealFlyout_Text, new List<WorkspaceToolPaneButton>
                    {
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.RasterHealingBrush, ToolType.RasterHealingBrush),
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.Patch, ToolType.Patch),
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.BlemishRemoval, ToolType.BlemishRemoval),
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.RasterInpaintingBrush, ToolType.RasterInpaintingBrush),
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.RedEyeRemoval, ToolType.RedEyeRemoval)
                    });
                case WorkspaceToolPaneItemId.RasterHealingBrush:
                    return new WorkspaceToolPaneButton(id, ToolType.RasterHealingBrush);
                case WorkspaceToolPaneItemId.Patch:
                    return new WorkspaceToolPaneButton(id, ToolType.Patch);
                case WorkspaceToolPaneItemId.BlemishRemoval:
                    return new WorkspaceToolPaneButton(id, ToolType.BlemishRemoval);
                case WorkspaceToolPaneItemId.RasterInpaintingBrush:
                    return new WorkspaceToolPaneButton(id, ToolType.RasterInpaintingBrush);
                case WorkspaceToolPaneItemId.RedEyeRemoval:
                    return new WorkspaceToolPaneButton(id, ToolType.RedEyeRemoval);
                // Node is a child here and in NodeFlyout. Each flyout gets its own new Node
                // button, so the two never share an instance.
                case WorkspaceToolPaneItemId.PenNodeFlyout:
                    return new WorkspaceToolPaneFlyout(id, StringTable.PenNodeFlyout_Text, new List<WorkspaceToolPaneButton>
                    {
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.Pen, ToolType.Pen),
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.Node, ToolType.Node)
                    });
                // Holds MeshWarp and PerspectiveEffect, whose standalone cases follow directly
                // with the same ToolTypes.
                case WorkspaceToolPaneItemId.DeformationFlyout:
                    return new WorkspaceToolPaneFlyout(id, StringTable.DeformationFlyout_Text, new List<WorkspaceToolPaneButton>
                    {
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.MeshWarp, ToolType.MeshWarp),
                        new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.PerspectiveEffect, ToolType.PerspectiveEffect)
                    });
                case WorkspaceToolPaneItemId.MeshWarp:
                    return new WorkspaceToolPaneButton(id, ToolType.MeshWarp);
                case WorkspaceToolPaneItemId.PerspectiveEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.PerspectiveEffect);
                // The effect ids from here to ProceduralTexture are standalone buttons only, and
                // no flyout built by this factory lists any of them. Each maps to the ToolType of
                // the same name, with the one exception of EquationTransformEffect.
                case WorkspaceToolPaneItemId.GaussianEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.GaussianEffect);
                case WorkspaceToolPaneItemId.DiffuseGlowEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.DiffuseGlowEffect);
                case WorkspaceToolPaneItemId.BoxEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.BoxEffect);
                case WorkspaceToolPaneItemId.MotionBlurEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.MotionBlurEffect);
                case WorkspaceToolPaneItemId.RadialBlurEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.RadialBlurEffect);
                case WorkspaceToolPaneItemId.ZoomBlurEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.ZoomBlurEffect);
                case WorkspaceToolPaneItemId.LensBlurEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.LensBlurEffect);
                case WorkspaceToolPaneItemId.DepthOfFieldEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.DepthOfFieldEffect);
                case WorkspaceToolPaneItemId.FieldBlurEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.FieldBlurEffect);
                case WorkspaceToolPaneItemId.MaximumEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.MaximumEffect);
                case WorkspaceToolPaneItemId.MinimumEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.MinimumEffect);
                case WorkspaceToolPaneItemId.MedianEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.MedianEffect);
                case WorkspaceToolPaneItemId.CustomBlurEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.CustomBlurEffect);
                case WorkspaceToolPaneItemId.UnsharpMaskEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.UnsharpMaskEffect);
                case WorkspaceToolPaneItemId.ClarityEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.ClarityEffect);
                case WorkspaceToolPaneItemId.HighPassEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.HighPassEffect);
                case WorkspaceToolPaneItemId.DeformEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.DeformEffect);
                case WorkspaceToolPaneItemId.TwirlEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.TwirlEffect);
                case WorkspaceToolPaneItemId.PinchPunchEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.PinchPunchEffect);
                case WorkspaceToolPaneItemId.SphereEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.SphereEffect);
                case WorkspaceToolPaneItemId.RippleEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.RippleEffect);
                case WorkspaceToolPaneItemId.LensDistortionEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.LensDistortionEffect);
                case WorkspaceToolPaneItemId.LensCorrectionEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.LensCorrectionEffect);
                case WorkspaceToolPaneItemId.PixelateEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.PixelateEffect);
                case WorkspaceToolPaneItemId.DisplacementMapEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.DisplacementMapEffect);
                case WorkspaceToolPaneItemId.ShearEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.ShearEffect);
                case WorkspaceToolPaneItemId.MirrorEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.MirrorEffect);
                case WorkspaceToolPaneItemId.DenoiseEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.DenoiseEffect);
                case WorkspaceToolPaneItemId.NoiseEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.NoiseEffect);
                case WorkspaceToolPaneItemId.DiffuseEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.DiffuseEffect);
                case WorkspaceToolPaneItemId.PerlinNoiseEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.PerlinNoiseEffect);
                case WorkspaceToolPaneItemId.DefringeEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.DefringeEffect);
                case WorkspaceToolPaneItemId.EmbossEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.EmbossEffect);
                case WorkspaceToolPaneItemId.VignetteEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.VignetteEffect);
                case WorkspaceToolPaneItemId.RemoveVignetteEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.RemoveVignetteEffect);
                case WorkspaceToolPaneItemId.FrequencySeparationEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.FrequencySeparationEffect);
                case WorkspaceToolPaneItemId.ApplyImageEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.ApplyImageEffect);
                case WorkspaceToolPaneItemId.LightingEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.LightingEffect);
                case WorkspaceToolPaneItemId.AffineEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.AffineEffect);
                case WorkspaceToolPaneItemId.ShadowsHighlightsEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.ShadowsHighlightsEffect);
                case WorkspaceToolPaneItemId.HazeRemovalEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.HazeRemovalEffect);
                case WorkspaceToolPaneItemId.HalftoneEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.HalftoneEffect);
                case WorkspaceToolPaneItemId.DustAndScratchEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.DustAndScratchEffect);
                // The id name and the ToolType name differ here, so a search by id name will not
                // find this ToolType.
                case WorkspaceToolPaneItemId.EquationTransformEffect:
                    return new WorkspaceToolPaneButton(id, ToolType.EquationsEffect);
                case WorkspaceToolPaneItemId.ProceduralTexture:
                    return new WorkspaceToolPaneButton(id, ToolType.ProceduralTexture);
                // Liquify has its own hand and zoom ToolTypes rather than reusing Pan and Zoom,
                // but it keeps the same command pairing: hand with ZoomToFitCommand, zoom with
                // ZoomTo100Command.
                case WorkspaceToolPaneItemId.LiquifyHand:
                    return new WorkspaceToolPaneButton(id, ToolType.LiquifyHand, null, typeof(ZoomToFitCommand));
                case WorkspaceToolPaneItemId.LiquifyZoom:
                    return new WorkspaceToolPaneButton(id, ToolType.LiquifyZoom, null, typeof(ZoomTo100Command));
                case WorkspaceToolPaneItemId.LiquifyPushForward:
                    return new WorkspaceToolPaneButton(id, ToolType.LiquifyPushForward);
                case WorkspaceToolPaneItemId.LiquifyPushLeft:
                    return new WorkspaceToolPaneButton(id, ToolType.LiquifyPushLeft);
                case WorkspaceToolPaneItemId.LiquifyTwirl:
                    return new WorkspaceToolPaneButton(id, ToolType.LiquifyTwirl);
                case WorkspaceToolPaneItemId.LiquifyPinch:
                    return new WorkspaceToolPaneButton(id, ToolType.LiquifyPinch);
                case WorkspaceToolPaneItemId.LiquifyPunch:
                    return new WorkspaceToolPaneButton(id, ToolType.LiquifyPunch);
                case WorkspaceToolPaneItemId.LiquifyTurbulence:
                    return new WorkspaceToolPaneButton(id, ToolType.LiquifyTurbulence);
                case WorkspaceToolPaneItemId.LiquifyMeshClone:
                    return new WorkspaceToolPaneButton(id, ToolType.LiquifyMeshClone);
                case WorkspaceToolPaneItemId.LiquifyReconstruct:
                    return new WorkspaceToolPaneButton(id, ToolType.LiquifyReconstruct);
                case WorkspaceToolPaneItemId.LiquifyFreeze:
                    return new WorkspaceToolPaneButton(id, ToolType.LiquifyFreeze);
                case WorkspaceToolPaneItemId.LiquifyThaw:
                    return new WorkspaceToolPaneButton(id, ToolType.LiquifyThaw);
                case WorkspaceToolPaneItemId.PanoramaHand:
                    return new WorkspaceToolPaneButton(id, ToolType.PanoramaHand, null, typeof(ZoomToFitCommand));
                case WorkspaceToolPaneItemId.PanoramaZoom:
                    return new WorkspaceToolPaneButton(id, ToolType.PanoramaZoom, null, typeof(ZoomTo100Command));
                case WorkspaceToolPaneItemId.PanoramaAlign:
                    return new WorkspaceToolPaneButton(id, ToolType.PanoramaAlign);
                case WorkspaceToolPaneItemId.PanoramaLabelBrush:
                    return new WorkspaceToolPaneButton(id, ToolType.PanoramaLabelBrush);
                case WorkspaceToolPaneItemId.PanoramaUnlabelBrush:
                    return new WorkspaceToolPaneButton(id, ToolType.PanoramaUnlabelBrush);
                case WorkspaceToolPaneItemId.PanoramaCrop:
                    return new WorkspaceToolPaneButton(id, ToolType.PanoramaCrop);
                // DevelopHand maps to ToolType.DevelopView, not to a ToolType named DevelopHand,
                // and ToneMapHand below does the same with ToneMapView. The Liquify, Panorama and
                // AstroStack hand ids keep Hand in their ToolType names.
                case WorkspaceToolPaneItemId.DevelopHand:
                    return new WorkspaceToolPaneButton(id, ToolType.DevelopView, null, typeof(ZoomToFitCommand));
                case WorkspaceToolPaneItemId.DevelopZoom:
                    return new WorkspaceToolPaneButton(id, ToolType.DevelopZoom, null, typeof(ZoomTo100Command));
                case WorkspaceToolPaneItemId.DevelopRedEyeRemoval:
                    return new WorkspaceToolPaneButton(id, ToolType.DevelopRedEyeRemoval);
                case WorkspaceToolPaneItemId.DevelopBlemishRemoval:
                    return new WorkspaceToolPaneButton(id, ToolType.DevelopBlemishRemoval);
                case WorkspaceToolPaneItemId.DevelopOverlayPaint:
                    return new WorkspaceToolPaneButton(id, ToolType.DevelopOverlayPaint);
                case WorkspaceToolPaneItemId.DevelopOverlayErase:
                    return new WorkspaceToolPaneButton(id, ToolType.DevelopOverlayErase);
                case WorkspaceToolPaneItemId.DevelopOverlayGradient:
                    return new WorkspaceToolPaneButton(id, ToolType.DevelopOverlayGradient);
                case WorkspaceToolPaneItemId.DevelopSampler:
                    return new WorkspaceToolPaneButton(id, ToolType.DevelopSampler);
                case WorkspaceToolPaneItemId.DevelopCrop:
                    return new WorkspaceToolPaneButton(id, ToolType.DevelopCrop);
                case WorkspaceToolPaneItemId.DevelopWhiteBalance:
                    return new WorkspaceToolPaneButton(id, ToolType.DevelopWhiteBalance);
                case WorkspaceToolPaneItemId.ToneMapHand:
                    return new WorkspaceToolPaneButton(id, ToolType.ToneMapView, null, typeof(ZoomToFitCommand));
                case WorkspaceToolPaneItemId.ToneMapZoom:
                    return new WorkspaceToolPaneButton(id, ToolType.ToneMapZoom, null, typeof(ZoomTo100Command));
                case WorkspaceToolPaneItemId.ToneMapOverlayPaint:
                    return new WorkspaceToolPaneButton(id, ToolType.ToneMapOverlayPaint);
                case WorkspaceToolPaneItemId.ToneMapOverlayErase:
                    return new WorkspaceToolPaneButton(id, ToolType.ToneMapOverlayErase);
                case WorkspaceToolPaneItemId.ToneMapOverlayGradient:
                    return new WorkspaceToolPaneButton(id, ToolType.ToneMapOverlayGradient);
                // AstroStackCrop comes before its hand and zoom cases here, which does not affect
                // which case matches.
                case WorkspaceToolPaneItemId.AstroStackCrop:
                    return new WorkspaceToolPaneButton(id, ToolType.AstroStackCrop);
                case WorkspaceToolPaneItemId.AstroStackHand:
                    return new WorkspaceToolPaneButton(id, ToolType.AstroStackHand, null, typeof(ZoomToFitCommand));
                case WorkspaceToolPaneItemId.AstroStackZoom:
                    return new WorkspaceToolPaneButton(id, ToolType.AstroStackZoom, null, typeof(ZoomTo100Command));
                case WorkspaceToolPaneItemId.AstroStackBadPixelMap:
                    return new WorkspaceToolPaneButton(id, ToolType.AstroStackBadPixelMap);
                // Also reached for any integer cast to the enum type that names no member. Nothing
                // is thrown, so the list overload passes the null on to its caller as one entry.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Builds the shape flyout from a fixed list of 21 buttons. For a VectorWorkspace the
        /// flyout gets those 21 plus ShapeCat, 22 in all. For any other workspace, null included,
        /// ShapeRectangle and ShapeEllipse are put first, which gives 23 plus ShapeCat, 24 in all.
        /// ShapeCat is added last on every call, whatever the day.
        /// </summary>
        private static WorkspaceToolPaneControl CreateShapeFlyout(WorkspaceToolPaneItemId id, Workspace workspace)
        {
            // This order becomes the order of the flyout's children after any insertion. It
            // differs from the order of the Shape cases in the switch: SquareStar follows
            // DoubleStar here but follows Segment there.
            List<WorkspaceToolPaneButton> buttons = new List<WorkspaceToolPaneButton>
            {
                new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.ShapeRoundedRectangle, ToolType.ShapeRoundedRectangle),
                new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.ShapeTriangle, ToolType.ShapeTriangle),
                new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.ShapeDiamond, ToolType.ShapeDiamond),
                new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.ShapeTrapezoid, ToolType.ShapeTrapezoid),
                new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.ShapePolygon, ToolType.ShapePolygon),
                new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.ShapeStar, ToolType.ShapeStar),
                new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.ShapeDoubleStar, ToolType.ShapeDoubleStar),
                new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.ShapeSquareStar, ToolType.ShapeSquareStar),
                new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.ShapeArrow, ToolType.ShapeArrow),
                new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.ShapeDonut, ToolType.ShapeDonut),
                new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.ShapePie, ToolType.ShapePie),
                new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.ShapeSegment, ToolType.ShapeSegment),
                new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.ShapeCrescent, ToolType.ShapeCrescent),
                new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.ShapeCog, ToolType.ShapeCog),
                new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.ShapeCloud, ToolType.ShapeCloud),
                new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.ShapeCalloutRoundRect, ToolType.ShapeCalloutRoundRect),
                new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.ShapeCalloutEllipse, ToolType.ShapeCalloutEllipse),
                new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.ShapeTear, ToolType.ShapeTear),
                new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.ShapeHeart, ToolType.ShapeHeart),
                new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.ShapeSpiral, ToolType.ShapeSpiral),
                new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.ShapeQRCode, ToolType.ShapeQRCode),
            };
            // The is test is false for null, so a null workspace takes this branch and gets the
            // rectangle and ellipse buttons. An instance of a class derived from VectorWorkspace
            // passes the test and skips them.
            if (!(workspace is VectorWorkspace))
            {
                // Inserted at index 0 in this order, so Rectangle is first and Ellipse second,
                // both ahead of RoundedRectangle.
                buttons.InsertRange(0, new List<WorkspaceToolPaneButton>
                {
                    new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.ShapeRectangle, ToolType.ShapeRectangle),
                    new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.ShapeEllipse, ToolType.ShapeEllipse)
                });
            }
            // Built for every workspace and added on every day; only its InitiallyHidden flag
            // changes.
            WorkspaceToolPaneButton secretButton = new WorkspaceToolPaneButton(WorkspaceToolPaneItemId.ShapeCat, ToolType.ShapeCat);
            // InitiallyHidden is false only when the local DateTime.Now has Day 13 and DayOfWeek
            // Friday. On a Friday that falls on the 12th, the first test is true, so the button
            // starts hidden. On a Thursday that falls on the 13th, the second test is true, so it
            // also starts hidden. The flag is set once here from the time of this call.
            secretButton.InitiallyHidden = DateTime.Now.Day != 13 || DateTime.Now.DayOfWeek != DayOfWeek.Friday;
            // Added after any insertion, so ShapeCat is always the last child.
            buttons.Add(secretButton);
            // The id passed in is kept, so the flyout reports ShapeFlyout, and its label comes
            // from StringTable.ShapeFlyout_Text.
            return new WorkspaceToolPaneFlyout(id, StringTable.ShapeFlyout_Text, buttons);
        }
    }
}
