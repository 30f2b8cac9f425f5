// Stands in for the native engine: the data source of one raster brush, which wraps the engine's
// brush record (its tip, dynamics, textures and sub-brushes). The engine is not here: the brush
// keeps the values it is given, has no bitmap, texture or record, and every change that needs the
// engine's record (textures, sub-brushes, moving between categories, applying to a tool) does
// nothing and answers that it was not done.

using Velmelia.Interop.Persona.Colours;
using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Settable properties are plain auto-properties, so a value set reads back unchanged. The
    /// read-only properties and the permission checks (CanEdit, CanRename, CanDuplicate, CanMove,
    /// CanDelete, CanAddTexture, CanRemoveTexture) all give false, zero or null. The native brush
    /// getters give null pointers. Clone is a shallow MemberwiseClone, so any property value of
    /// reference type is shared between the copy and the original rather than duplicated.
    /// </summary>
    public class RasterBrushDataSource : IRasterBrushDataSource
    {
        public BrushSource BrushBitmap
        {
            get { return default(BrushSource); }
        }

        public RasterImageSource BrushTexture
        {
            get { return default(RasterImageSource); }
        }

        public DynamicRasterBitmap MaskTexture
        {
            get { return default(DynamicRasterBitmap); }
        }

        public string BrushTextureWidthLabel
        {
            get { return default(string); }
        }

        public bool ShouldApplyWetEdges
        {
            get { return default(bool); }
        }

        public WetEdges WetEdges { get; set; }

        public bool IsStroke
        {
            get { return default(bool); }
        }

        public BodyStrategy Body { get; set; }

        public CornerStrategy Corner { get; set; }

        public string Name { get; set; }

        public int UID
        {
            get { return default(int); }
        }

        public Velmelia.Interop.Persona.Units.UnitValue HeadOffset { get; set; }

        public Velmelia.Interop.Persona.Units.UnitValue TailOffset { get; set; }

        public RasterBlendMode BlendMode { get; set; }

        public SplineSet CustomWetEdges { get; set; }

        public bool HasCustomWetEdges
        {
            get { return default(bool); }
        }

        public bool CanEdit
        {
            get { return default(bool); }
        }

        public bool CanRename
        {
            get { return default(bool); }
        }

        public bool CanDuplicate
        {
            get { return default(bool); }
        }

        public bool CanMove
        {
            get { return default(bool); }
        }

        public bool CanDelete
        {
            get { return default(bool); }
        }

        public int ToolID { get; set; }

        public bool ShouldApplyTool
        {
            get { return default(bool); }
        }

        public double Size { get; set; }

        public double SizeVariance { get; set; }

        public BrushController SizeRampController { get; set; }

        public SplineSet SizeRamp { get; set; }

        public double Accumulation { get; set; }

        public double AccumulationVariance { get; set; }

        public BrushController AccumulationRampController { get; set; }

        public SplineSet AccumulationRamp { get; set; }

        public double Flow { get; set; }

        public double FlowVariance { get; set; }

        public BrushController FlowRampController { get; set; }

        public SplineSet FlowRamp { get; set; }

        public double ScatterXVariance { get; set; }

        public BrushController ScatterXRampController { get; set; }

        public SplineSet ScatterXRamp { get; set; }

        public double ScatterYVariance { get; set; }

        public BrushController ScatterYRampController { get; set; }

        public SplineSet ScatterYRamp { get; set; }

        public double Hardness { get; set; }

        public double HardnessVariance { get; set; }

        public BrushController HardnessRampController { get; set; }

        public SplineSet HardnessRamp { get; set; }

        public double Opacity { get; set; }

        public double Spacing { get; set; }

        public double Shape { get; set; }

        public double ShapeVariance { get; set; }

        public BrushController ShapeRampController { get; set; }

        public SplineSet ShapeRamp { get; set; }

        public double Rotation { get; set; }

        public double RotationVariance { get; set; }

        public BrushController RotationRampController { get; set; }

        public SplineSet RotationRamp { get; set; }

        public double HueVariance { get; set; }

        public BrushController HueRampController { get; set; }

        public SplineSet HueRamp { get; set; }

        public double SaturationVariance { get; set; }

        public BrushController SaturationRampController { get; set; }

        public SplineSet SaturationRamp { get; set; }

        public double LuminanceVariance { get; set; }

        public BrushController LuminanceRampController { get; set; }

        public SplineSet LuminanceRamp { get; set; }

        public BrushController TipRampController { get; set; }

        public SplineSet TipRamp { get; set; }

        public double MaskTextureScale { get; set; }

        public TextureMode MaskTextureMode { get; set; }

        public SubMode SubMode { get; set; }

        public SubSyncMode SubSyncMode { get; set; }

        public bool SubSyncSize { get; set; }

        public bool SubSyncSpacing { get; set; }

        public bool ShouldInterpolateTips { get; set; }

        public unsafe Kernel.BrushRecord * GetOriginalBrush(Kernel.BrushRecord * p0)
        {
            return null;
        }

        public unsafe Kernel.KernelHandleKpt * GetBrush(Kernel.KernelHandleKpt * p0)
        {
            return null;
        }

        public unsafe void SetBrush(Kernel.BrushRecord * brush)
        {
        }

        public unsafe void AddSubBrush(Kernel.KernelHandleKpt * brush)
        {
        }

        public unsafe void SetSubBrush(int index, Kernel.KernelHandleKpt * brush)
        {
        }

        public void RemoveSubBrush(int index)
        {
        }

        public unsafe void Initialise(Kernel.BrushRecord * brush)
        {
        }

        /// <summary>
        /// A second brush with the same values.
        /// </summary>
        public IRasterBrushDataSource Clone()
        {
            return (IRasterBrushDataSource)MemberwiseClone();
        }

        public void Refresh(BrushNode sourceNode, int uid)
        {
        }

        public bool MoveToCategory(BrushNode sourceNode, BrushNode destNode)
        {
            return default(bool);
        }

        public bool CopyToCategory(BrushNode sourceNode, BrushNode destNode)
        {
            return default(bool);
        }

        public unsafe bool AddTexture(Kernel.NativeLabelHandle * filename, bool bForceSquare)
        {
            return default(bool);
        }

        public bool CanAddTexture()
        {
            return default(bool);
        }

        public bool RemoveTexture(int index)
        {
            return default(bool);
        }

        public bool CanRemoveTexture()
        {
            return default(bool);
        }

        public int MoveTexture(DynamicRasterBitmap sourceTexture, DynamicRasterBitmap targetTexture, bool after)
        {
            return default(int);
        }

        public bool IsTextureBrush()
        {
            return default(bool);
        }

        public bool IsRoundBrush()
        {
            return default(bool);
        }

        public unsafe void SetMaskTexture(Kernel.NativeLabelHandle * filename)
        {
        }

        public void ClearMaskTexture()
        {
        }

        public bool InvertMaskTexture()
        {
            return default(bool);
        }

        public bool Reset()
        {
            return default(bool);
        }

        public bool Equals(Tool tool)
        {
            return default(bool);
        }

        public void ApplyBrush(Tool tool, bool isRaster)
        {
        }

        /// <summary>
        /// The brush holds no engine record, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
