namespace Velmelia.Affinity.Resources {
    public partial class StringTable {
        
        public static string Workspace_MenuItem_ShadowsHighlightsAdjustment {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_ShadowsHighlightsAdjustment", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_ShadowsHighlightsFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_ShadowsHighlightsFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_ShadowsHighlightsLiveFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_ShadowsHighlightsLiveFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Sharpen {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Sharpen", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_ShearFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_ShearFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Show {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Show", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_ShowHide {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_ShowHide", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_ShowOthers {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_ShowOthers", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Size {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Size", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Smooth {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Smooth", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Snapshot_None {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Snapshot_None", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_SoftProofAdjustment {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_SoftProofAdjustment", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Solarise {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Solarise", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Sort {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Sort", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Spacing {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Spacing", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Spelling {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Spelling", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_SphereFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_SphereFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_SphereLiveFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_SphereLiveFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_SplitToningAdjustment {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_SplitToningAdjustment", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Studio {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Studio", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Studio_Preset_X {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Studio_Preset_X", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Studio_Presets {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Studio_Presets", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Studio_References {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Studio_References", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Studio_Table {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Studio_Table", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Studio_Text {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Studio_Text", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_SuperResolveFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_SuperResolveFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Table {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Table", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Text {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Text", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_TextStyles {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_TextStyles", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_TextureFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_TextureFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_TextureLiveFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_TextureLiveFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_TextWrap {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_TextWrap", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_ThresholdAdjustment {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_ThresholdAdjustment", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Toc {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Toc", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_TonalRange {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_TonalRange", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_ToneCompressionAdjustment {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_ToneCompressionAdjustment", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_ToneMap {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_ToneMap", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_ToneStretchAdjustment {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_ToneStretchAdjustment", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Transform {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Transform", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_TwirlFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_TwirlFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_TwirlLiveFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_TwirlLiveFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_UnsharpMaskFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_UnsharpMaskFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_UnsharpMaskLiveFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_UnsharpMaskLiveFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Vector {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Vector", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Vector_NewWarpGroup {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Vector_NewWarpGroup", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_VerticalAlignment {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_VerticalAlignment", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_VibranceAdjustment {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_VibranceAdjustment", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_View {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_View", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_View_ContextToolbar {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_View_ContextToolbar", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_View_Mode {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_View_Mode", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_View_Mode_Wireframe {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_View_Mode_Wireframe", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_View_Tools {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_View_Tools", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_View_TopToolbar {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_View_TopToolbar", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Views {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Views", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Views_Show {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Views_Show", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_VignetteFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_VignetteFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_VignetteLiveFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_VignetteLiveFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Voronoi {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Voronoi", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_VoronoiLiveFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_VoronoiLiveFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_WaveletDenoiseFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_WaveletDenoiseFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_WaveletDenoiseLiveFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_WaveletDenoiseLiveFilter", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_WebSafeDither {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_WebSafeDither", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_WhiteBalanceAdjustment {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_WhiteBalanceAdjustment", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Window {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Window", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Window_Arrange {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Window_Arrange", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Window_Content {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Window_Content", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Window_Design {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Window_Design", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Window_ImageProcessing {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Window_ImageProcessing", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Window_None {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Window_None", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Window_Studio {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Window_Studio", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Window_TextAndLayout {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Window_TextAndLayout", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_Zoom {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_Zoom", resourceCulture);
            }
        }
        
        public static string Workspace_MenuItem_ZoomBlurFilter {
            get {
                return ResourceManager.GetString("Workspace_MenuItem_ZoomBlurFilter", resourceCulture);
            }
        }
        
        public static string WorkspaceEditor_AcceptButton_Create {
            get {
                return ResourceManager.GetString("WorkspaceEditor_AcceptButton_Create", resourceCulture);
            }
        }
        
        public static string WorkspaceEditor_AcceptButton_Update {
            get {
                return ResourceManager.GetString("WorkspaceEditor_AcceptButton_Update", resourceCulture);
            }
        }
        
        public static string WorkspaceEditor_CapabilitiesLabel {
            get {
                return ResourceManager.GetString("WorkspaceEditor_CapabilitiesLabel", resourceCulture);
            }
        }
        
        public static string WorkspaceEditor_Capability_IsRasterView {
            get {
                return ResourceManager.GetString("WorkspaceEditor_Capability_IsRasterView", resourceCulture);
            }
        }
        
        public static string WorkspaceEditor_Capability_PreferDuplicateNodes {
            get {
                return ResourceManager.GetString("WorkspaceEditor_Capability_PreferDuplicateNodes", resourceCulture);
            }
        }
        
        public static string WorkspaceEditor_Capability_PreferLinkageEditor {
            get {
                return ResourceManager.GetString("WorkspaceEditor_Capability_PreferLinkageEditor", resourceCulture);
            }
        }
        
        public static string WorkspaceEditor_Capability_UseFillContext {
            get {
                return ResourceManager.GetString("WorkspaceEditor_Capability_UseFillContext", resourceCulture);
            }
        }
        
        public static string WorkspaceEditor_Capability_UseStrokeAndFill {
            get {
                return ResourceManager.GetString("WorkspaceEditor_Capability_UseStrokeAndFill", resourceCulture);
            }
        }
        
        public static string WorkspaceEditor_CloneFromLabel {
            get {
                return ResourceManager.GetString("WorkspaceEditor_CloneFromLabel", resourceCulture);
            }
        }
        
        public static string WorkspaceEditor_ColourContext_Label {
            get {
                return ResourceManager.GetString("WorkspaceEditor_ColourContext_Label", resourceCulture);
            }
        }
        
        public static string WorkspaceEditor_ColourContextAsLine_Label {
            get {
                return ResourceManager.GetString("WorkspaceEditor_ColourContextAsLine_Label", resourceCulture);
            }
        }
        
        public static string WorkspaceEditor_ColourLabel {
            get {
                return ResourceManager.GetString("WorkspaceEditor_ColourLabel", resourceCulture);
            }
        }
        
        public static string WorkspaceEditor_DescriptionLabel {
            get {
                return ResourceManager.GetString("WorkspaceEditor_DescriptionLabel", resourceCulture);
            }
        }
        
        public static string WorkspaceEditor_FrameColourLabel {
            get {
                return ResourceManager.GetString("WorkspaceEditor_FrameColourLabel", resourceCulture);
            }
        }
        
        public static string WorkspaceEditor_Icon_Label {
            get {
                return ResourceManager.GetString("WorkspaceEditor_Icon_Label", resourceCulture);
            }
        }
        
        public static string WorkspaceEditor_NameLabel {
            get {
                return ResourceManager.GetString("WorkspaceEditor_NameLabel", resourceCulture);
            }
        }
        
        public static string WorkspaceEditor_NoneLabel {
            get {
                return ResourceManager.GetString("WorkspaceEditor_NoneLabel", resourceCulture);
            }
        }
        
        public static string WorkspaceEditor_RemoveColourLabel {
            get {
                return ResourceManager.GetString("WorkspaceEditor_RemoveColourLabel", resourceCulture);
            }
        }
        
        public static string WorkspaceEditor_Title_Create {
            get {
                return ResourceManager.GetString("WorkspaceEditor_Title_Create", resourceCulture);
            }
        }
        
        public static string WorkspaceEditor_Title_Edit {
            get {
                return ResourceManager.GetString("WorkspaceEditor_Title_Edit", resourceCulture);
            }
        }
        
        public static string WorkspaceGroup_Text {
            get {
                return ResourceManager.GetString("WorkspaceGroup_Text", resourceCulture);
            }
        }
        
        public static string WorkspaceNone {
            get {
                return ResourceManager.GetString("WorkspaceNone", resourceCulture);
            }
        }
        
        public static string WorkspaceToolbarQuickExport_Text {
            get {
                return ResourceManager.GetString("WorkspaceToolbarQuickExport_Text", resourceCulture);
            }
        }
        
        public static string WrappingGroup_Text {
            get {
                return ResourceManager.GetString("WrappingGroup_Text", resourceCulture);
            }
        }
        
        public static string YellowsChannelName {
            get {
                return ResourceManager.GetString("YellowsChannelName", resourceCulture);
            }
        }
    }
}
