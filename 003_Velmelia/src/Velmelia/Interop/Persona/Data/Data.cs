/*
 * Declares the managed side of a native interop layer: fixed-size opaque structs that stand in for
 * native C++ objects, small enums for UI and export modes, and interfaces through which managed
 * code reads and changes brushes, fills, effects and drag-and-drop data. The structs hide their
 * contents behind a single private Int64, so their declared Size, not their fields, sets how much
 * memory each occupies. The interfaces mix plain managed members with unsafe members that take or
 * return pointers to Kernel types, so the pointer-based methods can only be called from an unsafe
 * context. None of the types holds shared state.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data {
using Persona.Colours;
using Persona.Controls;
using Persona.UserInterface;


        /// <summary>
        /// Size=32 makes the struct occupy 32 bytes even though it declares only one 8-byte field,
        /// and NativeCppClass marks it as an unmanaged C++ type. Its layout has to match the native
        /// object, because native code reads the whole block.
        /// </summary>
        [ StructLayout( LayoutKind.Sequential, Size=32 ) ]
        [ NativeCppClass ]
        internal struct CreatePaletteFromImageDataSourceUnmanaged
        {
            /// <summary>
            /// Covers only the first 8 of the 32 bytes. The remaining 24 bytes are reserved by the
            /// Size value and have no named field, so they cannot be reached by name from C#.
            /// </summary>
            private Int64 fiog;
        }

        /// <summary>
        /// Size=8 equals the one Int64 field, so this opaque value has no reserved padding beyond
        /// its field.
        /// </summary>
        [ StructLayout( LayoutKind.Sequential, Size=8 ) ]
        [ NativeCppClass ]
        internal struct DataBindingObserver
        {
            private Int64 flio;
        }

        /// <summary>
        /// None is pinned to 0, so default(DropDownMode) and any unassigned field read as None. The
        /// rest count up from it: DropDown = 1, Split = 2, Corner = 3.
        /// </summary>
        public enum DropDownMode 
        {
            None = 0,
            DropDown,
            Split,
            Corner
        }

        /// <summary>
        /// Numbered like DropDownMode, so Page = 1 and File = 2, and a default or zeroed value
        /// means None.
        /// </summary>
        public enum EPUBCoverPage
        {
            None = 0,
            Page,
            File
        }

        /// <summary>
        /// ISBNNumber = 1 and OtherSource = 2. Zero, the default, means no pagination source.
        /// </summary>
        public enum EPubPaginationSourceType 
        {
            None = 0,
            ISBNNumber,
            OtherSource
        }


        /// <summary>
        /// Sixteen bytes, of which the single field covers the first 8.
        /// </summary>
        [ StructLayout( LayoutKind.Sequential, Size=16 ) ]
        [ NativeCppClass ]
        internal struct ExportLUTUnmanaged
        {
            private Int64 fjwb;
        }





        /// <summary>
        /// Unset and None are separate states. Unset = 0 is what a default or zeroed FillType
        /// holds, while None = 1 must be assigned explicitly, and Solid = 2, Gradient = 3, Hatch =
        /// 4 follow.
        /// </summary>
        public enum FillType
        {
            Unset = 0,
            None,
            Solid,
            Gradient,
            Hatch
        }

        /// <summary>
        /// Sixty-four bytes of opaque storage: 8 in the named field and 56 reserved by Size.
        /// </summary>
        [ StructLayout( LayoutKind.Sequential, Size=64 ) ]
        [ NativeCppClass ]
        internal struct FindAndReplaceDataSourceUnmanaged
        {
            private Int64 fklm;
        }

        [ StructLayout( LayoutKind.Sequential, Size=16 ) ]
        [ NativeCppClass ]
        internal struct FontColourPaletteControllerCallbackHelper
        {
            private Int64 fabx;
        }

        /// <summary>
        /// Same 64-byte opaque shape as FindAndReplaceDataSourceUnmanaged, but public rather than
        /// internal, so it can appear in public signatures.
        /// </summary>
        [ StructLayout( LayoutKind.Sequential, Size=64 ) ]
        [ NativeCppClass ]
        public struct GridAndAxisManagerUnmanaged
        {
            private Int64 fnil;
        }





        /// <summary>
        /// Name can be set, but UID is get-only, so callers cannot change a gallery's identity
        /// through this interface.
        /// </summary>
        public interface IBrushGallery
        {
            BrushNode Node {get;set;}
            string Name {get;set;}
            int UID {get;}
            bool IsSyncControlled {get;}
            void RefreshVisible();
            /// <summary>
            /// Takes a position in the gallery and returns that item. The interface sets no range,
            /// and leaves out-of-range handling to each implementer.
            /// </summary>
            IBrushGalleryItem GetBrush( int index );
        }

        /// <summary>
        /// Every drop target and source is typed object, so implementers must cast or type-test
        /// each argument themselves.
        /// </summary>
        public interface IDragDropDataSource
        {
            bool CanStartDrag();
            /// <summary>
            /// after picks whether the dropped item goes after or before targetItem, and copy picks
            /// copying over moving. Both decisions belong to the implementer.
            /// </summary>
            void DropItem( object sourceItem, object targetCategory, object targetItem, bool after, bool copy );
            /// <summary>
            /// Category-level counterpart of DropItem, with the same after and copy flags but no
            /// item argument.
            /// </summary>
            void DropCategory( object sourceCategory, object targetCategory, bool after, bool copy );
        }

        /// <summary>
        /// UnsafeValueType marks the struct as holding an unmanaged buffer that can overflow, so
        /// the runtime may add buffer-overrun checks where it is used on the stack. Its 16 bytes
        /// extend past the one 8-byte field.
        /// </summary>
        [ StructLayout( LayoutKind.Sequential, Size=16 ) ]
        [ NativeCppClass ]
        [ UnsafeValueType ]
        internal struct GuideIdx
        {
            private Int64 foqn;
        }



        /// <summary>
        /// Dispatch happens through overloads: the compile-time type of the parameter object picks
        /// which GetApplyCommand or UpdateWithEffect runs, so a parameter held in a variable of a
        /// base or object type will not bind to these methods without a cast.
        /// </summary>
        public interface IEffectsDataSourceItemParamProvider
        {
            /// <summary>
            /// Takes and returns Kernel.cdr pointers, so both the argument and the result live in
            /// unmanaged memory, and callers must be in an unsafe context. GetApplyCommand has 25
            /// overloads.
            /// </summary>
            unsafe Kernel.cdr * GetApplyCommand( Kernel.cdr * p0, EffectsDataSourceItemLightSourceParam param );
            unsafe Kernel.cdr * GetApplyCommand( Kernel.cdr * p0, EffectsDataSourceItemPhongBevelParam param );
            unsafe Kernel.cdr * GetApplyCommand( Kernel.cdr * p0, EffectsDataSourceItemProfileParam param );
            unsafe Kernel.cdr * GetApplyCommand( Kernel.cdr * p0, EffectsDataSourceItemDirectionParam param );
            unsafe Kernel.cdr * GetApplyCommand( Kernel.cdr * p0, EffectsDataSourceItemRadiusDepthParam param );
            unsafe Kernel.cdr * GetApplyCommand( Kernel.cdr * p0, EffectsDataSourceItemAmbientColourParam param );
            unsafe Kernel.cdr * GetApplyCommand( Kernel.cdr * p0, EffectsDataSourceItemSpecularColourParam param );
            unsafe Kernel.cdr * GetApplyCommand( Kernel.cdr * p0, EffectsDataSourceItemShadowColourParam param );
            unsafe Kernel.cdr * GetApplyCommand( Kernel.cdr * p0, EffectsDataSourceItemHighlightColourParam param );
            unsafe Kernel.cdr * GetApplyCommand( Kernel.cdr * p0, EffectsDataSourceItemStrokeFillStyleParam param );
            unsafe Kernel.cdr * GetApplyCommand( Kernel.cdr * p0, EffectsDataSourceItemBevelTypeParam param );
            unsafe Kernel.cdr * GetApplyCommand( Kernel.cdr * p0, EffectsDataSourceItemStrokeAlignmentParam param );
            unsafe Kernel.cdr * GetApplyCommand( Kernel.cdr * p0, EffectsDataSourceItemBlendModesParam param );
            unsafe Kernel.cdr * GetApplyCommand( Kernel.cdr * p0, EffectsDataSourceItemSoftenParam param );
            unsafe Kernel.cdr * GetApplyCommand( Kernel.cdr * p0, EffectsDataSourceItemOffsetToolParam param );
            unsafe Kernel.cdr * GetApplyCommand( Kernel.cdr * p0, EffectsDataSourceItemOffsetAngleParam param );
            unsafe Kernel.cdr * GetApplyCommand( Kernel.cdr * p0, EffectsDataSourceItemIsCentreParam param );
            unsafe Kernel.cdr * GetApplyCommand( Kernel.cdr * p0, EffectsDataSourceItemFillKnocksOutShadowParam param );
            unsafe Kernel.cdr * GetApplyCommand( Kernel.cdr * p0, EffectsDataSourceItemPreserveAlphaParam param );
            unsafe Kernel.cdr * GetApplyCommand( Kernel.cdr * p0, EffectsDataSourceItemIntensityParam param );
            unsafe Kernel.cdr * GetApplyCommand( Kernel.cdr * p0, EffectsDataSourceItemRadiusParam param );
            unsafe Kernel.cdr * GetApplyCommand( Kernel.cdr * p0, EffectsDataSourceItemGradientFillParam param );
            unsafe Kernel.cdr * GetApplyCommand( Kernel.cdr * p0, EffectsDataSourceItemContourFillParam param );
            unsafe Kernel.cdr * GetApplyCommand( Kernel.cdr * p0, EffectsDataSourceItemOpacityParam param );
            unsafe Kernel.cdr * GetApplyCommand( Kernel.cdr * p0, EffectsDataSourceItemColourParam param );

            /// <summary>
            /// UpdateWithEffect has 29 overloads. Its overloads for the Ambient, Diffuse, Shininess
            /// and Specular parameter types have no GetApplyCommand counterpart in this interface.
            /// </summary>
            unsafe void UpdateWithEffect( Kernel.EffectHandle * effect, EffectsDataSourceItemLightSourceParam param );
            unsafe void UpdateWithEffect( Kernel.EffectHandle * effect, EffectsDataSourceItemAmbientParam param );
            unsafe void UpdateWithEffect( Kernel.EffectHandle * effect, EffectsDataSourceItemPhongBevelParam param );
            unsafe void UpdateWithEffect( Kernel.EffectHandle * effect, EffectsDataSourceItemProfileParam param );
            unsafe void UpdateWithEffect( Kernel.EffectHandle * effect, EffectsDataSourceItemDirectionParam param );
            unsafe void UpdateWithEffect( Kernel.EffectHandle * effect, EffectsDataSourceItemRadiusDepthParam param );
            unsafe void UpdateWithEffect( Kernel.EffectHandle * effect, EffectsDataSourceItemAmbientColourParam param );
            unsafe void UpdateWithEffect( Kernel.EffectHandle * effect, EffectsDataSourceItemDiffuseParam param );
            unsafe void UpdateWithEffect( Kernel.EffectHandle * effect, EffectsDataSourceItemShininessParam param );
            unsafe void UpdateWithEffect( Kernel.EffectHandle * effect, EffectsDataSourceItemSpecularParam param );
            unsafe void UpdateWithEffect( Kernel.EffectHandle * effect, EffectsDataSourceItemSpecularColourParam param );
            unsafe void UpdateWithEffect( Kernel.EffectHandle * effect, EffectsDataSourceItemShadowColourParam param );
            unsafe void UpdateWithEffect( Kernel.EffectHandle * effect, EffectsDataSourceItemHighlightColourParam param );
            unsafe void UpdateWithEffect( Kernel.EffectHandle * effect, EffectsDataSourceItemStrokeFillStyleParam param );
            unsafe void UpdateWithEffect( Kernel.EffectHandle * effect, EffectsDataSourceItemBevelTypeParam param );
            unsafe void UpdateWithEffect( Kernel.EffectHandle * effect, EffectsDataSourceItemStrokeAlignmentParam param );
            unsafe void UpdateWithEffect( Kernel.EffectHandle * effect, EffectsDataSourceItemBlendModesParam param );
            unsafe void UpdateWithEffect( Kernel.EffectHandle * effect, EffectsDataSourceItemSoftenParam param );
            unsafe void UpdateWithEffect( Kernel.EffectHandle * effect, EffectsDataSourceItemOffsetToolParam param );
            unsafe void UpdateWithEffect( Kernel.EffectHandle * effect, EffectsDataSourceItemOffsetAngleParam param );
            unsafe void UpdateWithEffect( Kernel.EffectHandle * effect, EffectsDataSourceItemIsCentreParam param );
            unsafe void UpdateWithEffect( Kernel.EffectHandle * effect, EffectsDataSourceItemFillKnocksOutShadowParam param );
            unsafe void UpdateWithEffect( Kernel.EffectHandle * effect, EffectsDataSourceItemPreserveAlphaParam param );
            unsafe void UpdateWithEffect( Kernel.EffectHandle * effect, EffectsDataSourceItemIntensityParam param );
            unsafe void UpdateWithEffect( Kernel.EffectHandle * effect, EffectsDataSourceItemRadiusParam param );
            unsafe void UpdateWithEffect( Kernel.EffectHandle * effect, EffectsDataSourceItemGradientFillParam param );
            unsafe void UpdateWithEffect( Kernel.EffectHandle * effect, EffectsDataSourceItemContourFillParam param );
            unsafe void UpdateWithEffect( Kernel.EffectHandle * effect, EffectsDataSourceItemOpacityParam param );
            unsafe void UpdateWithEffect( Kernel.EffectHandle * effect, EffectsDataSourceItemColourParam param );
        }





        /// <summary>
        /// Exposes a fill both as a managed Colour, through FromColour and ToColour, and as a
        /// native Kernel.kpl, through GetFill and SetFill. An implementer has to keep the two views
        /// consistent.
        /// </summary>
        public interface IFillDataSource
        {
            /// <summary>
            /// The ColourProfiles argument travels with the colour, so the same Colour can be read
            /// under different profiles.
            /// </summary>
            void FromColour( Persona.Colours.Colour col, Persona.UserInterface.ColourProfiles profiles );
            /// <summary>
            /// allowNone lets the caller say whether a "no colour" result is acceptable. How a
            /// no-fill is reported when it is false is up to the implementer.
            /// </summary>
            Persona.Colours.Colour ToColour( bool allowNone );

            /// <summary>
            /// The argument and the result share the Kernel.kpl pointer type, so the native fill
            /// comes back through a pointer rather than as a managed value.
            /// </summary>
            unsafe Kernel.kpl * GetFill( Kernel.kpl * p0 );
            unsafe void SetFill( Kernel.kpl * fill );
            /// <summary>
            /// Like FromColour, takes a Colour plus profiles. Here the Colour is a donor from which
            /// the fill is made global.
            /// </summary>
            void MakeGlobal( Persona.Colours.Colour globalDonor, Persona.UserInterface.ColourProfiles profiles );

            /// <summary>
            /// A zeroed or default result reads as FillType.Unset, which is distinct from
            /// FillType.None.
            /// </summary>
            FillType GetFillType();
            double GetRotation();

            bool IsTransparency { get; }
            bool IsRegistration { get; }
            bool IsGlobal { get; }
            bool IsOverprint { get; }
            bool IsSpot { get; }
            bool IsGlobalSpot { get; }
            bool IsNone { get; }
        }

        /// <summary>
        /// Extends IDisposable, so every instance, including ones returned by Clone, should be
        /// disposed by whoever holds it.
        /// </summary>
        public interface IRasterBrushDataSource : IDisposable
        {
            BrushSource BrushBitmap { get; }
            RasterImageSource BrushTexture { get; }
            DynamicRasterBitmap MaskTexture { get; }

            string BrushTextureWidthLabel { get; }

            bool ShouldApplyWetEdges { get; }
            WetEdges WetEdges { get; set; }
            bool IsStroke { get; }
            BodyStrategy Body { get; set; }
            CornerStrategy Corner { get; set; }

            string Name { get; set; }
            int UID { get; }
            Velmelia.Interop.Persona.Units.UnitValue HeadOffset { get; set; }
            Velmelia.Interop.Persona.Units.UnitValue TailOffset { get; set; }
            RasterBlendMode BlendMode { get; set; }

            SplineSet CustomWetEdges { get; set; }
            bool HasCustomWetEdges { get; }

            bool CanEdit { get; }
            bool CanRename { get; }
            bool CanDuplicate { get; }
            bool CanMove { get; }
            bool CanDelete { get; }

            int ToolID { get; set; }

            bool ShouldApplyTool { get; }

            /// <summary>
            /// Most brush dynamics follow one pattern: a base value, a Variance, a RampController
            /// and a Ramp spline set. Scatter, hue, saturation and luminance have no base value,
            /// Tip has only the controller and ramp, and Opacity and Spacing have only a base
            /// value.
            /// </summary>
            double Size { get; set; }
            double SizeVariance { get; set; }
            BrushController SizeRampController { get; set; }
            SplineSet SizeRamp { get; set; }

            double Accumulation { get; set; }
            double AccumulationVariance { get; set; }
            BrushController AccumulationRampController { get; set; }
            SplineSet AccumulationRamp { get; set; }

            double Flow { get; set; }
            double FlowVariance { get; set; }
            BrushController FlowRampController { get; set; }
            SplineSet FlowRamp { get; set; }

            double ScatterXVariance { get; set; }
            BrushController ScatterXRampController { get; set; }
            SplineSet ScatterXRamp { get; set; }

            double ScatterYVariance { get; set; }
            BrushController ScatterYRampController { get; set; }
            SplineSet ScatterYRamp { get; set; }

            double Hardness { get; set; }
            double HardnessVariance { get; set; }
            BrushController HardnessRampController { get; set; }
            SplineSet HardnessRamp { get; set; }

            double Opacity { get; set; }
            double Spacing { get; set; }

            double Shape { get; set; }
            double ShapeVariance { get; set; }
            BrushController ShapeRampController { get; set; }
            SplineSet ShapeRamp { get; set; }

            double Rotation { get; set; }
            double RotationVariance { get; set; }
            BrushController RotationRampController { get; set; }
            SplineSet RotationRamp { get; set; }

            double HueVariance { get; set; }
            BrushController HueRampController { get; set; }
            SplineSet HueRamp { get; set; }

            double SaturationVariance { get; set; }
            BrushController SaturationRampController { get; set; }
            SplineSet SaturationRamp { get; set; }

            double LuminanceVariance { get; set; }
            BrushController LuminanceRampController { get; set; }
            SplineSet LuminanceRamp { get; set; }

            BrushController TipRampController { get; set; }
            SplineSet TipRamp { get; set; }

            double MaskTextureScale { get; set; }
            TextureMode MaskTextureMode { get; set; }

            SubMode SubMode { get; set; }
            SubSyncMode SubSyncMode { get; set; }
            bool SubSyncSize { get; set; }
            bool SubSyncSpacing { get; set; }
            bool ShouldInterpolateTips { get; set; }

            /// <summary>
            /// Original and current brush are read separately. GetOriginalBrush returns a
            /// BrushRecord, while GetBrush returns a kernel handle and is the type that AddSubBrush
            /// and SetSubBrush accept.
            /// </summary>
            unsafe Kernel.BrushRecord * GetOriginalBrush( Kernel.BrushRecord * p0 );
            unsafe Kernel.KernelHandleKpt * GetBrush( Kernel.KernelHandleKpt * p0 );
            unsafe void SetBrush( Kernel.BrushRecord * brush );

            /// <summary>
            /// Sub-brushes are addressed by index. Adding takes no index, and setting or removing
            /// one outside the current range is handled by the implementer.
            /// </summary>
            unsafe void AddSubBrush( Kernel.KernelHandleKpt * brush );
            unsafe void SetSubBrush( int index, Kernel.KernelHandleKpt * brush );
            void RemoveSubBrush( int index );

            /// <summary>
            /// Takes the same BrushRecord pointer type as SetBrush.
            /// </summary>
            unsafe void Initialise( Kernel.BrushRecord * brush );
            /// <summary>
            /// The clone is a separate IRasterBrushDataSource and needs its own Dispose call.
            /// </summary>
            IRasterBrushDataSource Clone();
            void Refresh( BrushNode sourceNode, int uid );

            /// <summary>
            /// Both this and CopyToCategory report success as a bool and take explicit source and
            /// destination nodes rather than using the data source's own position.
            /// </summary>
            bool MoveToCategory( BrushNode sourceNode, BrushNode destNode );
            bool CopyToCategory( BrushNode sourceNode, BrushNode destNode );

            /// <summary>
            /// Unlike the other texture operations, this one takes its file name as a native label
            /// handle. bForceSquare is passed through to the implementer.
            /// </summary>
            unsafe bool AddTexture( Kernel.NativeLabelHandle * filename, bool bForceSquare );
            bool CanAddTexture();
            bool RemoveTexture( int index );
            bool CanRemoveTexture();
            /// <summary>
            /// Returns an int, where the other texture operations return bool. It positions
            /// sourceTexture before or after targetTexture according to after.
            /// </summary>
            int MoveTexture( DynamicRasterBitmap sourceTexture, DynamicRasterBitmap targetTexture, bool after );
            bool IsTextureBrush();
            bool IsRoundBrush();

            unsafe void SetMaskTexture( Kernel.NativeLabelHandle * filename );
            void ClearMaskTexture();
            bool InvertMaskTexture();

            /// <summary>
            /// Returns a bool rather than void, so callers learn whether the reset took effect.
            /// </summary>
            bool Reset();
            /// <summary>
            /// Overloads Equals rather than overriding Equals(object), so a Tool passed through an
            /// object-typed reference calls object.Equals and never reaches this method.
            /// </summary>
            bool Equals( Tool tool );
            /// <summary>
            /// isRaster tells the implementer which kind of tool it is applying to. The same Tool
            /// type is compared in Equals.
            /// </summary>
            void ApplyBrush( Tool tool, bool isRaster );
        }
}
