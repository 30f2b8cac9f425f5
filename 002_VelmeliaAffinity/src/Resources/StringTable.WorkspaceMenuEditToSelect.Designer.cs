namespace Velmelia.Affinity.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class StringTable {

		/// <summary>
		///   Looks up a localized string similar to Edit.
		/// </summary>
		public static string Workspace_MenuItem_Edit {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Edit", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Duplicate.
		/// </summary>
		public static string Workspace_MenuItem_Edit_Duplicate {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Edit_Duplicate", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Duplicate Layer.
		/// </summary>
		public static string Workspace_MenuItem_Edit_Duplicate_Layer {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Edit_Duplicate_Layer", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Find....
		/// </summary>
		public static string Workspace_MenuItem_Edit_Find {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Edit_Find", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Paste.
		/// </summary>
		public static string Workspace_MenuItem_Edit_Paste {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Edit_Paste", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Emboss....
		/// </summary>
		public static string Workspace_MenuItem_EmbossFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_EmbossFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Equations...
		/// </summary>
		public static string Workspace_MenuItem_EquationsFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_EquationsFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Erase White Paper...
		/// </summary>
		public static string Workspace_MenuItem_EraseWhitePaper {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_EraseWhitePaper", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Expand....
		/// </summary>
		public static string Workspace_MenuItem_Expand {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Expand", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Expand Field....
		/// </summary>
		public static string Workspace_MenuItem_ExpandField {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_ExpandField", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Exposure...
		/// </summary>
		public static string Workspace_MenuItem_ExposureAdjustment {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_ExposureAdjustment", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Feather....
		/// </summary>
		public static string Workspace_MenuItem_Feather {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Feather", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Reduce Noise....
		/// </summary>
		public static string Workspace_MenuItem_FFTDenoiseFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_FFTDenoiseFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Field Blur...
		/// </summary>
		public static string Workspace_MenuItem_FieldBlurFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_FieldBlurFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Field Blur...
		/// </summary>
		public static string Workspace_MenuItem_FieldBlurLiveFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_FieldBlurLiveFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to File.
		/// </summary>
		public static string Workspace_MenuItem_File {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_File", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Export.
		/// </summary>
		public static string Workspace_MenuItem_File_Export {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_File_Export", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to New.
		/// </summary>
		public static string Workspace_MenuItem_File_New {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_File_New", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Fill Mode.
		/// </summary>
		public static string Workspace_MenuItem_Fill_Mode {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Fill_Mode", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Filters.
		/// </summary>
		public static string Workspace_MenuItem_Filters {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Filters", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Frequency Separation...
		/// </summary>
		public static string Workspace_MenuItem_FrequencySeparationFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_FrequencySeparationFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Gaussian Blur...
		/// </summary>
		public static string Workspace_MenuItem_GaussianBlurFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_GaussianBlurFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Gaussian Blur...
		/// </summary>
		public static string Workspace_MenuItem_GaussianBlurLiveFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_GaussianBlurLiveFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Create Smart Object.
		/// </summary>
		public static string Workspace_MenuItem_GenerativeRasterise {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_GenerativeRasterise", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Generative Upscale Settings...
		/// </summary>
		public static string Workspace_MenuItem_GenerativeUpscaleFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_GenerativeUpscaleFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Geometry.
		/// </summary>
		public static string Workspace_MenuItem_Geometry {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Geometry", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Geometry (destructive).
		/// </summary>
		public static string Workspace_MenuItem_Geometry_Destructive {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Geometry_Destructive", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Glitch...
		/// </summary>
		public static string Workspace_MenuItem_GlitchFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_GlitchFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Glitch...
		/// </summary>
		public static string Workspace_MenuItem_GlitchLiveFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_GlitchLiveFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Gradient Map...
		/// </summary>
		public static string Workspace_MenuItem_GradientMapAdjustment {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_GradientMapAdjustment", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Group.
		/// </summary>
		public static string Workspace_MenuItem_Group {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Group", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Grow/Shrink...
		/// </summary>
		public static string Workspace_MenuItem_GrowShrink {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_GrowShrink", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Halftone&#xA;.
		/// </summary>
		public static string Workspace_MenuItem_Halftone {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Halftone", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Halftone....
		/// </summary>
		public static string Workspace_MenuItem_HalftoneLiveFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_HalftoneLiveFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Haze Removal...
		/// </summary>
		public static string Workspace_MenuItem_HazeRemovalFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_HazeRemovalFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Help.
		/// </summary>
		public static string Workspace_MenuItem_Help {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Help", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Hide.
		/// </summary>
		public static string Workspace_MenuItem_Hide {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Hide", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Hide Others.
		/// </summary>
		public static string Workspace_MenuItem_HideOthers {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_HideOthers", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Highlights / Shadows....
		/// </summary>
		public static string Workspace_MenuItem_Highlights {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Highlights", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to High Pass...
		/// </summary>
		public static string Workspace_MenuItem_HighPassFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_HighPassFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to High Pass...
		/// </summary>
		public static string Workspace_MenuItem_HighPassLiveFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_HighPassLiveFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Hue/Saturation/Lightness...
		/// </summary>
		public static string Workspace_MenuItem_HSLAdjustment {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_HSLAdjustment", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Import Content....
		/// </summary>
		public static string Workspace_MenuItem_ImportContent {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_ImportContent", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Index.
		/// </summary>
		public static string Workspace_MenuItem_Index {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Index", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Insert.
		/// </summary>
		public static string Workspace_MenuItem_Insert {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Insert", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Breaks.
		/// </summary>
		public static string Workspace_MenuItem_Insert_Breaks {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Insert_Breaks", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Dashes and Hyphens.
		/// </summary>
		public static string Workspace_MenuItem_Insert_DashesAndHyphens {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Insert_DashesAndHyphens", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Field.
		/// </summary>
		public static string Workspace_MenuItem_Insert_Field {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Insert_Field", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Fields.
		/// </summary>
		public static string Workspace_MenuItem_Insert_Fields {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Insert_Fields", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Maths.
		/// </summary>
		public static string Workspace_MenuItem_Insert_Maths {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Insert_Maths", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Quotation Marks.
		/// </summary>
		public static string Workspace_MenuItem_Insert_QuotationMarks {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Insert_QuotationMarks", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Spaces and Tabs.
		/// </summary>
		public static string Workspace_MenuItem_Insert_SpacesAndTabs {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Insert_SpacesAndTabs", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Special Character....
		/// </summary>
		public static string Workspace_MenuItem_Insert_Special_Character {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Insert_Special_Character", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Symbols.
		/// </summary>
		public static string Workspace_MenuItem_Insert_Symbols {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Insert_Symbols", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Insert Character.
		/// </summary>
		public static string Workspace_MenuItem_InsertCharacter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_InsertCharacter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Insertion.
		/// </summary>
		public static string Workspace_MenuItem_Insertion {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Insertion", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Behind.
		/// </summary>
		public static string Workspace_MenuItem_InsertionBehind {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_InsertionBehind", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Default.
		/// </summary>
		public static string Workspace_MenuItem_InsertionDefault {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_InsertionDefault", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Inside.
		/// </summary>
		public static string Workspace_MenuItem_InsertionInside {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_InsertionInside", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Top.
		/// </summary>
		public static string Workspace_MenuItem_InsertionTop {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_InsertionTop", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Interactive.
		/// </summary>
		public static string Workspace_MenuItem_Interactive {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Interactive", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Invert.
		/// </summary>
		public static string Workspace_MenuItem_InvertAdjustment {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_InvertAdjustment", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Layer.
		/// </summary>
		public static string Workspace_MenuItem_Layer {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Layer", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to New Layer.
		/// </summary>
		public static string Workspace_MenuItem_Layer_NewLayer {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Layer_NewLayer", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to New Mask.
		/// </summary>
		public static string Workspace_MenuItem_Layer_NewMask {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Layer_NewMask", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Colour Tag.
		/// </summary>
		public static string Workspace_MenuItem_LayerColourTag {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_LayerColourTag", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Lens Blur...
		/// </summary>
		public static string Workspace_MenuItem_LensBlurFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_LensBlurFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Lens Blur...
		/// </summary>
		public static string Workspace_MenuItem_LensBlurLiveFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_LensBlurLiveFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Lens Correction...
		/// </summary>
		public static string Workspace_MenuItem_LensCorrectionFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_LensCorrectionFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Lens Distortion...
		/// </summary>
		public static string Workspace_MenuItem_LensDistortionFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_LensDistortionFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Lens Distortion...
		/// </summary>
		public static string Workspace_MenuItem_LensDistortionLiveFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_LensDistortionLiveFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Lens Correction...
		/// </summary>
		public static string Workspace_MenuItem_LensFilterAdjustment {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_LensFilterAdjustment", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Levels....
		/// </summary>
		public static string Workspace_MenuItem_LevelsAdjustment {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_LevelsAdjustment", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Ligatures.
		/// </summary>
		public static string Workspace_MenuItem_Ligatures {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Ligatures", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Lighting...
		/// </summary>
		public static string Workspace_MenuItem_Lighting {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Lighting", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Lighting...
		/// </summary>
		public static string Workspace_MenuItem_LightingFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_LightingFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Lighting...
		/// </summary>
		public static string Workspace_MenuItem_LightingLiveFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_LightingLiveFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Liquify....
		/// </summary>
		public static string Workspace_MenuItem_Liquify {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Liquify", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Liquify....
		/// </summary>
		public static string Workspace_MenuItem_LiquifyLiveFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_LiquifyLiveFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to List.
		/// </summary>
		public static string Workspace_MenuItem_List {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_List", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Live Filters.
		/// </summary>
		public static string Workspace_MenuItem_LiveFilters {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_LiveFilters", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Live Mask.
		/// </summary>
		public static string Workspace_MenuItem_LiveMask {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_LiveMask", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Live Projection.
		/// </summary>
		public static string Workspace_MenuItem_LiveProjection {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_LiveProjection", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Localise.
		/// </summary>
		public static string Workspace_MenuItem_Localise {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Localise", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Master Page.
		/// </summary>
		public static string Workspace_MenuItem_MasterPage {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_MasterPage", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Maximum...
		/// </summary>
		public static string Workspace_MenuItem_MaximumFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_MaximumFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Maximum...
		/// </summary>
		public static string Workspace_MenuItem_MaximumLiveFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_MaximumLiveFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Median Blur...
		/// </summary>
		public static string Workspace_MenuItem_MedianBlurFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_MedianBlurFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Median Blur...
		/// </summary>
		public static string Workspace_MenuItem_MedianBlurLiveFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_MedianBlurLiveFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Merge.
		/// </summary>
		public static string Workspace_MenuItem_Merge {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Merge", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Mesh Warp...
		/// </summary>
		public static string Workspace_MenuItem_MeshWarpFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_MeshWarpFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Mesh Warp...
		/// </summary>
		public static string Workspace_MenuItem_MeshWarpLiveFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_MeshWarpLiveFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Minimum...
		/// </summary>
		public static string Workspace_MenuItem_MinimumFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_MinimumFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Minimum...
		/// </summary>
		public static string Workspace_MenuItem_MinimumLiveFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_MinimumLiveFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Mirror....
		/// </summary>
		public static string Workspace_MenuItem_MirrorFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_MirrorFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Mixed-Light Correction...
		/// </summary>
		public static string Workspace_MenuItem_MixedLightCorrectionFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_MixedLightCorrectionFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Monochrome Dither....
		/// </summary>
		public static string Workspace_MenuItem_MonochromeDither {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_MonochromeDither", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Motion Blur....
		/// </summary>
		public static string Workspace_MenuItem_MotionBlurFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_MotionBlurFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Motion Blur...
		/// </summary>
		public static string Workspace_MenuItem_MotionBlurLiveFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_MotionBlurLiveFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Motion Blur Reduction...
		/// </summary>
		public static string Workspace_MenuItem_MotionBlurReductionFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_MotionBlurReductionFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Multi-Band Sharpen...
		/// </summary>
		public static string Workspace_MenuItem_MultiBandSharpenFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_MultiBandSharpenFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Multi Band Sharpen...
		/// </summary>
		public static string Workspace_MenuItem_MultiBandSharpenLiveFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_MultiBandSharpenLiveFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Multiply By Alpha.
		/// </summary>
		public static string Workspace_MenuItem_MultiplyByAlpha {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_MultiplyByAlpha", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Adjustment.
		/// </summary>
		public static string Workspace_MenuItem_New_Adjustment {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_New_Adjustment", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to New Adjustment Layer.
		/// </summary>
		public static string Workspace_MenuItem_NewAdjustmentLayer {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_NewAdjustmentLayer", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to (new image process).
		/// </summary>
		public static string Workspace_MenuItem_NewImageProcess {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_NewImageProcess", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to New Layer From Snapshot.
		/// </summary>
		public static string Workspace_MenuItem_NewLayerFromSnapshot {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_NewLayerFromSnapshot", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to New Raster Layer.
		/// </summary>
		public static string Workspace_MenuItem_NewRasterLayer {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_NewRasterLayer", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Noise.
		/// </summary>
		public static string Workspace_MenuItem_Noise {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Noise", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Noise Reduction...
		/// </summary>
		public static string Workspace_MenuItem_NoiseReductionFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_NoiseReductionFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Normals...
		/// </summary>
		public static string Workspace_MenuItem_NormalsAdjustment {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_NormalsAdjustment", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Notes.
		/// </summary>
		public static string Workspace_MenuItem_Notes {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Notes", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to OpenColorIO...
		/// </summary>
		public static string Workspace_MenuItem_OCIOAdjustment {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_OCIOAdjustment", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Open Recent.
		/// </summary>
		public static string Workspace_MenuItem_OpenRecent {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_OpenRecent", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Outline&#xA;.
		/// </summary>
		public static string Workspace_MenuItem_Outline {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Outline", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Paragraph Leading.
		/// </summary>
		public static string Workspace_MenuItem_ParagraphLeading {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_ParagraphLeading", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Perlin Noise...
		/// </summary>
		public static string Workspace_MenuItem_PerlinNoiseFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_PerlinNoiseFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Personas.
		/// </summary>
		public static string Workspace_MenuItem_Personas {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Personas", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Perspective...
		/// </summary>
		public static string Workspace_MenuItem_PerspectiveFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_PerspectiveFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Perspective...
		/// </summary>
		public static string Workspace_MenuItem_PerspectiveLiveFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_PerspectiveLiveFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Picture Frame Properties....
		/// </summary>
		public static string Workspace_MenuItem_PictureFrameProperties {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_PictureFrameProperties", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Pinch/Punch...
		/// </summary>
		public static string Workspace_MenuItem_PinchPunchFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_PinchPunchFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Pinch/Punch...
		/// </summary>
		public static string Workspace_MenuItem_PinchPunchLiveFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_PinchPunchLiveFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Pixel.
		/// </summary>
		public static string Workspace_MenuItem_Pixel {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Pixel", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Pixel Selection.
		/// </summary>
		public static string Workspace_MenuItem_Pixel_PixelSelection {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Pixel_PixelSelection", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Select Subject.
		/// </summary>
		public static string Workspace_MenuItem_Pixel_SelectSubject {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Pixel_SelectSubject", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Pixelate...
		/// </summary>
		public static string Workspace_MenuItem_PixelateFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_PixelateFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Pixelate...
		/// </summary>
		public static string Workspace_MenuItem_PixelateLiveFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_PixelateLiveFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Pixels.
		/// </summary>
		public static string Workspace_MenuItem_Pixels {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Pixels", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Placement Policy.
		/// </summary>
		public static string Workspace_MenuItem_PlacementPolicy {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_PlacementPolicy", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Plugins.
		/// </summary>
		public static string Workspace_MenuItem_Plugins {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Plugins", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Polar to Rectangular...
		/// </summary>
		public static string Workspace_MenuItem_PolarToRectangularFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_PolarToRectangularFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Portrait Blur...
		/// </summary>
		public static string Workspace_MenuItem_PortraitBlurFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_PortraitBlurFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Portrait Lighting...
		/// </summary>
		public static string Workspace_MenuItem_PortraitLightingFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_PortraitLightingFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Posterise...
		/// </summary>
		public static string Workspace_MenuItem_PosteriseAdjustment {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_PosteriseAdjustment", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Comment.
		/// </summary>
		public static string Workspace_MenuItem_PreflightComment {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_PreflightComment", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Texture....
		/// </summary>
		public static string Workspace_MenuItem_ProceduralTexture {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_ProceduralTexture", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Procedural Texture...
		/// </summary>
		public static string Workspace_MenuItem_ProceduralTextureLiveFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_ProceduralTextureLiveFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Puppet Warp...
		/// </summary>
		public static string Workspace_MenuItem_PuppetWarpFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_PuppetWarpFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Radial Blur...
		/// </summary>
		public static string Workspace_MenuItem_RadialBlurFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_RadialBlurFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Radial Blur...
		/// </summary>
		public static string Workspace_MenuItem_RadialBlurLiveFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_RadialBlurLiveFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Rasterise.
		/// </summary>
		public static string Workspace_MenuItem_Rasterise {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Rasterise", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Recolour...
		/// </summary>
		public static string Workspace_MenuItem_RecolourAdjustment {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_RecolourAdjustment", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Rectangular to Polar...
		/// </summary>
		public static string Workspace_MenuItem_RectangularToPolarFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_RectangularToPolarFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Refine.
		/// </summary>
		public static string Workspace_MenuItem_Refine {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Refine", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Remove Black Matte.
		/// </summary>
		public static string Workspace_MenuItem_RemoveBlackMatte {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_RemoveBlackMatte", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Remove Vignette...
		/// </summary>
		public static string Workspace_MenuItem_RemoveVignetteFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_RemoveVignetteFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Remove White Matte.
		/// </summary>
		public static string Workspace_MenuItem_RemoveWhiteMatte {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_RemoveWhiteMatte", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Resources.
		/// </summary>
		public static string Workspace_MenuItem_Resources {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Resources", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Restore Snapshot.
		/// </summary>
		public static string Workspace_MenuItem_RestoreSnapshot {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_RestoreSnapshot", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Ripple...
		/// </summary>
		public static string Workspace_MenuItem_RippleFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_RippleFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Ripple...
		/// </summary>
		public static string Workspace_MenuItem_RippleLiveFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_RippleLiveFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Rotate.
		/// </summary>
		public static string Workspace_MenuItem_Rotate {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Rotate", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Rotate 90° Anticlockwise.
		/// </summary>
		public static string Workspace_MenuItem_Rotate90Anticlockwise {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Rotate90Anticlockwise", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Rotate 90° Clockwise.
		/// </summary>
		public static string Workspace_MenuItem_Rotate90Clockwise {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Rotate90Clockwise", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Rotate Left.
		/// </summary>
		public static string Workspace_MenuItem_RotateLeft {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_RotateLeft", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Rotate Right.
		/// </summary>
		public static string Workspace_MenuItem_RotateRight {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_RotateRight", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Saturation Vs Saturation&#xA;Saturation Vs Hue&#xA;Hue Vs Saturation&#xA;Hue Vs Hue....
		/// </summary>
		public static string Workspace_MenuItem_SaturationHueCurvesAdjustment {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_SaturationHueCurvesAdjustment", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Save Selection.
		/// </summary>
		public static string Workspace_MenuItem_SaveSelection {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_SaveSelection", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to SDR To HDR....
		/// </summary>
		public static string Workspace_MenuItem_SDRToHDRFilter {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_SDRToHDRFilter", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Select.
		/// </summary>
		public static string Workspace_MenuItem_Select {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_Select", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Selective Colour...
		/// </summary>
		public static string Workspace_MenuItem_SelectiveColourAdjustment {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_SelectiveColourAdjustment", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Select Object.
		/// </summary>
		public static string Workspace_MenuItem_SelectObject {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_SelectObject", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to New.
		/// </summary>
		public static string Workspace_MenuItem_SelectObject_New {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_SelectObject_New", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Add.
		/// </summary>
		public static string Workspace_MenuItem_SelectObject_Add {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_SelectObject_Add", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Remove.
		/// </summary>
		public static string Workspace_MenuItem_SelectObject_Remove {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_SelectObject_Remove", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Sub-Select.
		/// </summary>
		public static string Workspace_MenuItem_SelectObject_SubSelect {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_SelectObject_SubSelect", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Select Same.
		/// </summary>
		public static string Workspace_MenuItem_SelectSame {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_SelectSame", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Height.
		/// </summary>
		public static string Workspace_MenuItem_SelectSame_Height {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_SelectSame_Height", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Stroke Weight.
		/// </summary>
		public static string Workspace_MenuItem_SelectSame_StrokeWeight {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_SelectSame_StrokeWeight", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Width.
		/// </summary>
		public static string Workspace_MenuItem_SelectSame_Width {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_SelectSame_Width", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Select Sampled Colour....
		/// </summary>
		public static string Workspace_MenuItem_SelectSampledColour {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_SelectSampledColour", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Select Sampled Depth....
		/// </summary>
		public static string Workspace_MenuItem_SelectSampledDepth {
			get {
				return ResourceManager.GetString("Workspace_MenuItem_SelectSampledDepth", resourceCulture);
			}
		}
    }
}
