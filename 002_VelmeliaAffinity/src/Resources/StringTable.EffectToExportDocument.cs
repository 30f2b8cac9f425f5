/*
 * Exposes culture-specific display text as static read-only string properties, one per resource
 * key. The keys cover effect parameters, layer-effect page labels, EPUB options, the licence
 * dialog, the metadata page and export settings. Every getter passes its own key literal and the
 * class's resourceCulture to ResourceManager.GetString on each read, so nothing is cached here and
 * the text follows whatever culture that field holds at that moment. The properties keep no state
 * of their own and need no call order, and each key literal is spelled exactly like its property
 * name. Entries are listed alphabetically by name, ignoring case.
 */
namespace Velmelia.Affinity.Resources {
    public partial class StringTable {
        
        /// <summary>
        /// The key literal, not the property name, decides which entry is read: renaming only the
        /// property keeps the lookup working, but changing the string points it at a different or
        /// absent entry.
        /// </summary>
        public static string Effect_NoiseReduction_Colours {
            get {
                return ResourceManager.GetString("Effect_NoiseReduction_Colours", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is its own key, separate from Effect_NoiseReduction_Colours above. A shared prefix
        /// links nothing, so each entry is looked up and translated on its own.
        /// </summary>
        public static string Effect_NoiseReduction_ColoursContribution {
            get {
                return ResourceManager.GetString("Effect_NoiseReduction_ColoursContribution", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each read of this getter does a fresh lookup. A caller that stores the returned string
        /// keeps the text for the culture in force at that moment and does not see a later change
        /// to resourceCulture.
        /// </summary>
        public static string Effect_NoiseReduction_Luminance {
            get {
                return ResourceManager.GetString("Effect_NoiseReduction_Luminance", resourceCulture);
            }
        }
        
        /// <summary>
        /// This getter, like every other one here, adds no null check or fallback text of its own.
        /// Whatever GetString returns for this key and culture reaches the caller unchanged.
        /// </summary>
        public static string Effect_NoiseReduction_LuminanceContribution {
            get {
                return ResourceManager.GetString("Effect_NoiseReduction_LuminanceContribution", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three Luminance keys differ only in suffix. Each must exist as a separate resource
        /// entry, because nothing here derives one from another.
        /// </summary>
        public static string Effect_NoiseReduction_LuminanceDetail {
            get {
                return ResourceManager.GetString("Effect_NoiseReduction_LuminanceDetail", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key keeps the spelling "Normalise" exactly. A resource entry spelled any other way
        /// is a different key and would not be found by this lookup.
        /// </summary>
        public static string Effect_Normalise {
            get {
                return ResourceManager.GetString("Effect_Normalise", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like its neighbours, this property takes no arguments and does no formatting. Any number
        /// a caller shows beside the text is combined outside this getter.
        /// </summary>
        public static string Effect_NumberOfBlades {
            get {
                return ResourceManager.GetString("Effect_NumberOfBlades", resourceCulture);
            }
        }
        
        /// <summary>
        /// This entry and Effect_NumberOfBlades are separate keys that are sorted together. Adding
        /// a similar key means adding both a resource entry and a getter with the same literal.
        /// </summary>
        public static string Effect_NumberOfMirrors {
            get {
                return ResourceManager.GetString("Effect_NumberOfMirrors", resourceCulture);
            }
        }
        
        public static string Effect_Octaves {
            get {
                return ResourceManager.GetString("Effect_Octaves", resourceCulture);
            }
        }
        
        /// <summary>
        /// Effect_Offset, Effect_OffsetX and Effect_OffsetY are three separate lookups. So are the
        /// EffectsPageOffset keys and EffectPageOffsetToolLabel further down, and none of them
        /// falls back to another.
        /// </summary>
        public static string Effect_Offset {
            get {
                return ResourceManager.GetString("Effect_Offset", resourceCulture);
            }
        }
        
        public static string Effect_OffsetX {
            get {
                return ResourceManager.GetString("Effect_OffsetX", resourceCulture);
            }
        }
        
        public static string Effect_OffsetY {
            get {
                return ResourceManager.GetString("Effect_OffsetY", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is distinct from EffectsPageOpacityLabel and EffectsPageFillOpacityLabel.
        /// Changing the text of one entry leaves the other two as they are.
        /// </summary>
        public static string Effect_Opacity {
            get {
                return ResourceManager.GetString("Effect_Opacity", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is the short literal "Effect_Or". It is matched exactly like the longer keys, so
        /// the short name has no special handling.
        /// </summary>
        public static string Effect_Or {
            get {
                return ResourceManager.GetString("Effect_Or", resourceCulture);
            }
        }
        
        public static string Effect_OuterCone {
            get {
                return ResourceManager.GetString("Effect_OuterCone", resourceCulture);
            }
        }
        
        public static string Effect_OuterGlow {
            get {
                return ResourceManager.GetString("Effect_OuterGlow", resourceCulture);
            }
        }
        
        public static string Effect_OuterShadow {
            get {
                return ResourceManager.GetString("Effect_OuterShadow", resourceCulture);
            }
        }
        
        public static string Effect_Output {
            get {
                return ResourceManager.GetString("Effect_Output", resourceCulture);
            }
        }
        
        public static string Effect_OutputBlackLevelLabel {
            get {
                return ResourceManager.GetString("Effect_OutputBlackLevelLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// ParameterA, ParameterB and ParameterC are three independent keys with three getters. A
        /// fourth parameter would need its own entry and its own property, since nothing here
        /// indexes them.
        /// </summary>
        public static string Effect_ParameterA {
            get {
                return ResourceManager.GetString("Effect_ParameterA", resourceCulture);
            }
        }
        
        public static string Effect_ParameterB {
            get {
                return ResourceManager.GetString("Effect_ParameterB", resourceCulture);
            }
        }
        
        public static string Effect_ParameterC {
            get {
                return ResourceManager.GetString("Effect_ParameterC", resourceCulture);
            }
        }
        
        public static string Effect_Persistence {
            get {
                return ResourceManager.GetString("Effect_Persistence", resourceCulture);
            }
        }
        
        public static string Effect_PinchPunch {
            get {
                return ResourceManager.GetString("Effect_PinchPunch", resourceCulture);
            }
        }
        
        public static string Effect_Point {
            get {
                return ResourceManager.GetString("Effect_Point", resourceCulture);
            }
        }
        
        public static string Effect_Polar {
            get {
                return ResourceManager.GetString("Effect_Polar", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is read with resourceCulture, the same as every other getter here, so a culture
        /// without this entry yields whatever GetString produces for that case.
        /// </summary>
        public static string Effect_PreserveWhiteBalance {
            get {
                return ResourceManager.GetString("Effect_PreserveWhiteBalance", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key keeps the spelling "Quantisation". Lookup is by exact string, so the resource
        /// entry must match it character for character.
        /// </summary>
        public static string Effect_Quantisation {
            get {
                return ResourceManager.GetString("Effect_Quantisation", resourceCulture);
            }
        }
        
        /// <summary>
        /// Effect_Quarter and Effect_Third, further down, are plain single-word keys. They carry no
        /// numeric value here; the getter returns only the stored text.
        /// </summary>
        public static string Effect_Quarter {
            get {
                return ResourceManager.GetString("Effect_Quarter", resourceCulture);
            }
        }
        
        public static string Effect_Radians {
            get {
                return ResourceManager.GetString("Effect_Radians", resourceCulture);
            }
        }
        
        /// <summary>
        /// Effect_Radius, Effect_RadiusLabel and EffectsPageRadiusLabel are three different keys.
        /// The "Label" suffix and the "EffectsPage" prefix are part of each key, not decoration
        /// added at lookup.
        /// </summary>
        public static string Effect_Radius {
            get {
                return ResourceManager.GetString("Effect_Radius", resourceCulture);
            }
        }
        
        public static string Effect_RadiusLabel {
            get {
                return ResourceManager.GetString("Effect_RadiusLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The "Label" suffix is part of the literal key, so the resource entry must be named
        /// Effect_RedLabel, not Effect_Red.
        /// </summary>
        public static string Effect_RedLabel {
            get {
                return ResourceManager.GetString("Effect_RedLabel", resourceCulture);
            }
        }
        
        public static string Effect_Remove {
            get {
                return ResourceManager.GetString("Effect_Remove", resourceCulture);
            }
        }
        
        public static string Effect_Repeat {
            get {
                return ResourceManager.GetString("Effect_Repeat", resourceCulture);
            }
        }
        
        public static string Effect_Rigid {
            get {
                return ResourceManager.GetString("Effect_Rigid", resourceCulture);
            }
        }
        
        public static string Effect_Rotation {
            get {
                return ResourceManager.GetString("Effect_Rotation", resourceCulture);
            }
        }
        
        public static string Effect_Round {
            get {
                return ResourceManager.GetString("Effect_Round", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter returns text only. It has no link to any handle or sampling logic that may
        /// use the label elsewhere.
        /// </summary>
        public static string Effect_SampleAtHandlePosition {
            get {
                return ResourceManager.GetString("Effect_SampleAtHandlePosition", resourceCulture);
            }
        }
        
        public static string Effect_Saturation {
            get {
                return ResourceManager.GetString("Effect_Saturation", resourceCulture);
            }
        }
        
        /// <summary>
        /// Effect_Scale, Effect_ScaleX and Effect_ScaleY are separate from EffectsPageScaleXLabel
        /// and EffectsPageScaleYLabel. Each of the five is read by its own literal.
        /// </summary>
        public static string Effect_Scale {
            get {
                return ResourceManager.GetString("Effect_Scale", resourceCulture);
            }
        }
        
        /// <summary>
        /// The four "ToFit" keys (document, horizontal, plain and vertical) are independent
        /// entries. Their alphabetical order here does not reflect any order of choices a caller
        /// may present.
        /// </summary>
        public static string Effect_ScaleDocumentToFit {
            get {
                return ResourceManager.GetString("Effect_ScaleDocumentToFit", resourceCulture);
            }
        }
        
        public static string Effect_ScaleHorizontallyToFit {
            get {
                return ResourceManager.GetString("Effect_ScaleHorizontallyToFit", resourceCulture);
            }
        }
        
        public static string Effect_ScaleToFit {
            get {
                return ResourceManager.GetString("Effect_ScaleToFit", resourceCulture);
            }
        }
        
        public static string Effect_ScaleVerticallyToFit {
            get {
                return ResourceManager.GetString("Effect_ScaleVerticallyToFit", resourceCulture);
            }
        }
        
        public static string Effect_ScaleX {
            get {
                return ResourceManager.GetString("Effect_ScaleX", resourceCulture);
            }
        }
        
        public static string Effect_ScaleY {
            get {
                return ResourceManager.GetString("Effect_ScaleY", resourceCulture);
            }
        }
        
        public static string Effect_ScreenAngle {
            get {
                return ResourceManager.GetString("Effect_ScreenAngle", resourceCulture);
            }
        }
        
        public static string Effect_ScreenType {
            get {
                return ResourceManager.GetString("Effect_ScreenType", resourceCulture);
            }
        }
        
        /// <summary>
        /// Effect_SelectedHandleLevel and Effect_SelectedHandlePower are two keys read separately,
        /// with no shared state between the getters.
        /// </summary>
        public static string Effect_SelectedHandleLevel {
            get {
                return ResourceManager.GetString("Effect_SelectedHandleLevel", resourceCulture);
            }
        }
        
        public static string Effect_SelectedHandlePower {
            get {
                return ResourceManager.GetString("Effect_SelectedHandlePower", resourceCulture);
            }
        }
        
        /// <summary>
        /// ShadowsRadius, ShadowsRange and ShadowsStrength are three separate lookups. Renaming the
        /// resource entries means editing all three literals to match.
        /// </summary>
        public static string Effect_ShadowsRadius {
            get {
                return ResourceManager.GetString("Effect_ShadowsRadius", resourceCulture);
            }
        }
        
        public static string Effect_ShadowsRange {
            get {
                return ResourceManager.GetString("Effect_ShadowsRange", resourceCulture);
            }
        }
        
        public static string Effect_ShadowsStrength {
            get {
                return ResourceManager.GetString("Effect_ShadowsStrength", resourceCulture);
            }
        }
        
        public static string Effect_Shape {
            get {
                return ResourceManager.GetString("Effect_Shape", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is distinct from EffectsPageShininessLabel. Both must exist in the resources if
        /// both properties are used.
        /// </summary>
        public static string Effect_Shininess {
            get {
                return ResourceManager.GetString("Effect_Shininess", resourceCulture);
            }
        }
        
        public static string Effect_Similarity {
            get {
                return ResourceManager.GetString("Effect_Similarity", resourceCulture);
            }
        }
        
        /// <summary>
        /// Effect_Specular and Effect_SpecularColour are two keys, separate again from the two
        /// EffectsPageSpecular labels. That makes four entries in all.
        /// </summary>
        public static string Effect_Specular {
            get {
                return ResourceManager.GetString("Effect_Specular", resourceCulture);
            }
        }
        
        public static string Effect_SpecularColour {
            get {
                return ResourceManager.GetString("Effect_SpecularColour", resourceCulture);
            }
        }
        
        /// <summary>
        /// SplitMirror, SplitNone and SplitSplit share the "Effect_Split" prefix but are unrelated
        /// lookups. The repeated word in SplitSplit is part of the key.
        /// </summary>
        public static string Effect_SplitMirror {
            get {
                return ResourceManager.GetString("Effect_SplitMirror", resourceCulture);
            }
        }
        
        public static string Effect_SplitNone {
            get {
                return ResourceManager.GetString("Effect_SplitNone", resourceCulture);
            }
        }
        
        public static string Effect_SplitSplit {
            get {
                return ResourceManager.GetString("Effect_SplitSplit", resourceCulture);
            }
        }
        
        public static string Effect_Spot {
            get {
                return ResourceManager.GetString("Effect_Spot", resourceCulture);
            }
        }
        
        public static string Effect_Strength {
            get {
                return ResourceManager.GetString("Effect_Strength", resourceCulture);
            }
        }
        
        public static string Effect_Stroke {
            get {
                return ResourceManager.GetString("Effect_Stroke", resourceCulture);
            }
        }
        
        public static string Effect_Temperature {
            get {
                return ResourceManager.GetString("Effect_Temperature", resourceCulture);
            }
        }
        
        public static string Effect_Texture {
            get {
                return ResourceManager.GetString("Effect_Texture", resourceCulture);
            }
        }
        
        /// <summary>
        /// This single-word key is looked up like every other entry; the getter does not compute
        /// anything from it.
        /// </summary>
        public static string Effect_Third {
            get {
                return ResourceManager.GetString("Effect_Third", resourceCulture);
            }
        }
        
        public static string Effect_Threshold {
            get {
                return ResourceManager.GetString("Effect_Threshold", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key keeps the compound form "TiltShift" with no separator. Adding one would make it
        /// a different key.
        /// </summary>
        public static string Effect_TiltShift {
            get {
                return ResourceManager.GetString("Effect_TiltShift", resourceCulture);
            }
        }
        
        public static string Effect_Tolerance {
            get {
                return ResourceManager.GetString("Effect_Tolerance", resourceCulture);
            }
        }
        
        public static string Effect_Type {
            get {
                return ResourceManager.GetString("Effect_Type", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key keeps the spelling "Colour", as do the other Colour keys in this class. Lookup
        /// matches that spelling exactly.
        /// </summary>
        public static string Effect_UnderColourRemoval {
            get {
                return ResourceManager.GetString("Effect_UnderColourRemoval", resourceCulture);
            }
        }
        
        public static string Effect_Uniform {
            get {
                return ResourceManager.GetString("Effect_Uniform", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter only supplies the text. Whether the current layer is actually used as a
        /// source is decided outside this property.
        /// </summary>
        public static string Effect_UseCurrentLayerAsSource {
            get {
                return ResourceManager.GetString("Effect_UseCurrentLayerAsSource", resourceCulture);
            }
        }
        
        public static string Effect_Vibrance {
            get {
                return ResourceManager.GetString("Effect_Vibrance", resourceCulture);
            }
        }
        
        public static string Effect_Width {
            get {
                return ResourceManager.GetString("Effect_Width", resourceCulture);
            }
        }
        
        public static string Effect_Wrap {
            get {
                return ResourceManager.GetString("Effect_Wrap", resourceCulture);
            }
        }
        
        /// <summary>
        /// Effect_XEquals and Effect_YEquals are separate keys. The getter returns the stored text
        /// as is and inserts no value into it.
        /// </summary>
        public static string Effect_XEquals {
            get {
                return ResourceManager.GetString("Effect_XEquals", resourceCulture);
            }
        }
        
        public static string Effect_YEquals {
            get {
                return ResourceManager.GetString("Effect_YEquals", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is the word "Effect_Zero", not a number. Like every other getter, it returns a
        /// string, never a numeric value.
        /// </summary>
        public static string Effect_Zero {
            get {
                return ResourceManager.GetString("Effect_Zero", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last key with the "Effect_" prefix. The underscore sorts before letters, so
        /// all "Effect_" entries come ahead of the "EffectPage" and "EffectsPage" ones.
        /// </summary>
        public static string Effect_Zoom {
            get {
                return ResourceManager.GetString("Effect_Zoom", resourceCulture);
            }
        }
        
        /// <summary>
        /// The prefix here is "EffectPage" without an "s", so this key is separate from the
        /// "EffectsPage" group. It sorts ahead of that group because "p" comes before "s".
        /// </summary>
        public static string EffectPageOffsetToolLabel {
            get {
                return ResourceManager.GetString("EffectPageOffsetToolLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// EffectsPageAddEffectToolTip, RemoveEffectToolTip, MoveEffectUpToolTip and
        /// MoveEffectDownToolTip are four independent keys. Each tooltip text is read separately.
        /// </summary>
        public static string EffectsPageAddEffectToolTip {
            get {
                return ResourceManager.GetString("EffectsPageAddEffectToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        /// EffectsPageAmbientColourLabel and EffectsPageAmbientLabel are separate entries. The
        /// longer key sorts first because "C" comes before "L" when case is ignored.
        /// </summary>
        public static string EffectsPageAmbientColourLabel {
            get {
                return ResourceManager.GetString("EffectsPageAmbientColourLabel", resourceCulture);
            }
        }
        
        public static string EffectsPageAmbientLabel {
            get {
                return ResourceManager.GetString("EffectsPageAmbientLabel", resourceCulture);
            }
        }
        
        public static string EffectsPageAngleLabel {
            get {
                return ResourceManager.GetString("EffectsPageAngleLabel", resourceCulture);
            }
        }
        
        public static string EffectsPageAzimuthLabel {
            get {
                return ResourceManager.GetString("EffectsPageAzimuthLabel", resourceCulture);
            }
        }
        
        public static string EffectsPageBlendModeLabel {
            get {
                return ResourceManager.GetString("EffectsPageBlendModeLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key has no "Label" suffix, unlike most of its group. The literal must be used
        /// exactly as written.
        /// </summary>
        public static string EffectsPageCentre {
            get {
                return ResourceManager.GetString("EffectsPageCentre", resourceCulture);
            }
        }
        
        public static string EffectsPageColourLabel {
            get {
                return ResourceManager.GetString("EffectsPageColourLabel", resourceCulture);
            }
        }
        
        public static string EffectsPageDepthLabel {
            get {
                return ResourceManager.GetString("EffectsPageDepthLabel", resourceCulture);
            }
        }
        
        public static string EffectsPageDiffuseLabel {
            get {
                return ResourceManager.GetString("EffectsPageDiffuseLabel", resourceCulture);
            }
        }
        
        public static string EffectsPageDirectionLabel {
            get {
                return ResourceManager.GetString("EffectsPageDirectionLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// EffectsPageEdge pairs in name with EffectsPageCentre above. Both lack the "Label"
        /// suffix, and each is its own entry.
        /// </summary>
        public static string EffectsPageEdge {
            get {
                return ResourceManager.GetString("EffectsPageEdge", resourceCulture);
            }
        }
        
        public static string EffectsPageElevationLabel {
            get {
                return ResourceManager.GetString("EffectsPageElevationLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter returns only the caption text and holds no setting value; the state it labels
        /// lives elsewhere.
        /// </summary>
        public static string EffectsPageFillKnocksOutLabel {
            get {
                return ResourceManager.GetString("EffectsPageFillKnocksOutLabel", resourceCulture);
            }
        }
        
        public static string EffectsPageFillOpacityLabel {
            get {
                return ResourceManager.GetString("EffectsPageFillOpacityLabel", resourceCulture);
            }
        }
        
        public static string EffectsPageGradientLabel {
            get {
                return ResourceManager.GetString("EffectsPageGradientLabel", resourceCulture);
            }
        }
        
        public static string EffectsPageHighlightLabel {
            get {
                return ResourceManager.GetString("EffectsPageHighlightLabel", resourceCulture);
            }
        }
        
        public static string EffectsPageIntensityLabel {
            get {
                return ResourceManager.GetString("EffectsPageIntensityLabel", resourceCulture);
            }
        }
        
        public static string EffectsPageInvertLabel {
            get {
                return ResourceManager.GetString("EffectsPageInvertLabel", resourceCulture);
            }
        }
        
        public static string EffectsPageLayerEffectsToolTip {
            get {
                return ResourceManager.GetString("EffectsPageLayerEffectsToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        /// EffectsPageLightAddLabel, LightRemoveLabel and LightSourceLabel are three keys read
        /// independently, each with its own literal.
        /// </summary>
        public static string EffectsPageLightAddLabel {
            get {
                return ResourceManager.GetString("EffectsPageLightAddLabel", resourceCulture);
            }
        }
        
        public static string EffectsPageLightRemoveLabel {
            get {
                return ResourceManager.GetString("EffectsPageLightRemoveLabel", resourceCulture);
            }
        }
        
        public static string EffectsPageLightSourceLabel {
            get {
                return ResourceManager.GetString("EffectsPageLightSourceLabel", resourceCulture);
            }
        }
        
        public static string EffectsPageMoveEffectDownToolTip {
            get {
                return ResourceManager.GetString("EffectsPageMoveEffectDownToolTip", resourceCulture);
            }
        }
        
        public static string EffectsPageMoveEffectUpToolTip {
            get {
                return ResourceManager.GetString("EffectsPageMoveEffectUpToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        /// EffectsPageOffsetLabel, OffsetXLabel and OffsetYLabel are separate from the
        /// Effect_Offset keys above. Each group is read by its own literal.
        /// </summary>
        public static string EffectsPageOffsetLabel {
            get {
                return ResourceManager.GetString("EffectsPageOffsetLabel", resourceCulture);
            }
        }
        
        public static string EffectsPageOffsetXLabel {
            get {
                return ResourceManager.GetString("EffectsPageOffsetXLabel", resourceCulture);
            }
        }
        
        public static string EffectsPageOffsetYLabel {
            get {
                return ResourceManager.GetString("EffectsPageOffsetYLabel", resourceCulture);
            }
        }
        
        public static string EffectsPageOpacityLabel {
            get {
                return ResourceManager.GetString("EffectsPageOpacityLabel", resourceCulture);
            }
        }
        
        public static string EffectsPagePreserveAlphaLabel {
            get {
                return ResourceManager.GetString("EffectsPagePreserveAlphaLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// EffectsPageProfileLabel and EffectsPageRemoveProfileLabel are separate keys. The remove
        /// text is not derived from this one.
        /// </summary>
        public static string EffectsPageProfileLabel {
            get {
                return ResourceManager.GetString("EffectsPageProfileLabel", resourceCulture);
            }
        }
        
        public static string EffectsPageRadiusLabel {
            get {
                return ResourceManager.GetString("EffectsPageRadiusLabel", resourceCulture);
            }
        }
        
        public static string EffectsPageRemoveEffectToolTip {
            get {
                return ResourceManager.GetString("EffectsPageRemoveEffectToolTip", resourceCulture);
            }
        }
        
        public static string EffectsPageRemoveProfileLabel {
            get {
                return ResourceManager.GetString("EffectsPageRemoveProfileLabel", resourceCulture);
            }
        }
        
        public static string EffectsPageScaleXLabel {
            get {
                return ResourceManager.GetString("EffectsPageScaleXLabel", resourceCulture);
            }
        }
        
        public static string EffectsPageScaleYLabel {
            get {
                return ResourceManager.GetString("EffectsPageScaleYLabel", resourceCulture);
            }
        }
        
        public static string EffectsPageShadowLabel {
            get {
                return ResourceManager.GetString("EffectsPageShadowLabel", resourceCulture);
            }
        }
        
        public static string EffectsPageShininessLabel {
            get {
                return ResourceManager.GetString("EffectsPageShininessLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// EffectsPageShortTitle and EffectsPageTitle are two entries. Callers choose which one to
        /// read; nothing here picks between them.
        /// </summary>
        public static string EffectsPageShortTitle {
            get {
                return ResourceManager.GetString("EffectsPageShortTitle", resourceCulture);
            }
        }
        
        public static string EffectsPageSoftenLabel {
            get {
                return ResourceManager.GetString("EffectsPageSoftenLabel", resourceCulture);
            }
        }
        
        public static string EffectsPageSpecularColourLabel {
            get {
                return ResourceManager.GetString("EffectsPageSpecularColourLabel", resourceCulture);
            }
        }
        
        public static string EffectsPageSpecularLabel {
            get {
                return ResourceManager.GetString("EffectsPageSpecularLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The two stroke keys differ only in their last words, and each needs its own resource
        /// entry.
        /// </summary>
        public static string EffectsPageStrokeAlignmentLabel {
            get {
                return ResourceManager.GetString("EffectsPageStrokeAlignmentLabel", resourceCulture);
            }
        }
        
        public static string EffectsPageStrokeFillStyleLabel {
            get {
                return ResourceManager.GetString("EffectsPageStrokeFillStyleLabel", resourceCulture);
            }
        }
        
        public static string EffectsPageTitle {
            get {
                return ResourceManager.GetString("EffectsPageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last "EffectsPage" key. The "E" keys that follow are sorted ignoring case,
        /// which is why "Enable" comes before "EPUB".
        /// </summary>
        public static string EffectsPageTypeLabel {
            get {
                return ResourceManager.GetString("EffectsPageTypeLabel", resourceCulture);
            }
        }
        
        public static string EnableAutoCorrect {
            get {
                return ResourceManager.GetString("EnableAutoCorrect", resourceCulture);
            }
        }
        
        /// <summary>
        /// The caption and description for the crash report option are separate keys, read by two
        /// getters with no shared state.
        /// </summary>
        public static string EnableAutomaticCrashReportUpload_Caption {
            get {
                return ResourceManager.GetString("EnableAutomaticCrashReportUpload_Caption", resourceCulture);
            }
        }
        
        public static string EnableAutomaticCrashReportUpload_Description {
            get {
                return ResourceManager.GetString("EnableAutomaticCrashReportUpload_Description", resourceCulture);
            }
        }
        
        /// <summary>
        /// The EPUBCoverPage keys use an upper-case "UB", while EPubCoverPageType below uses "Pub".
        /// They are different literals, so merging the casing would change which entries are looked
        /// up.
        /// </summary>
        public static string EPUBCoverPage_File {
            get {
                return ResourceManager.GetString("EPUBCoverPage_File", resourceCulture);
            }
        }
        
        public static string EPUBCoverPage_None {
            get {
                return ResourceManager.GetString("EPUBCoverPage_None", resourceCulture);
            }
        }
        
        public static string EPUBCoverPage_Page {
            get {
                return ResourceManager.GetString("EPUBCoverPage_Page", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three EPubCoverPageType keys are independent of the three EPUBCoverPage keys above,
        /// even though the names are close. Each of the six needs its own entry.
        /// </summary>
        public static string EPubCoverPageType_Image {
            get {
                return ResourceManager.GetString("EPubCoverPageType_Image", resourceCulture);
            }
        }
        
        public static string EPubCoverPageType_None {
            get {
                return ResourceManager.GetString("EPubCoverPageType_None", resourceCulture);
            }
        }
        
        public static string EPubCoverPageType_RasteriseFirst {
            get {
                return ResourceManager.GetString("EPubCoverPageType_RasteriseFirst", resourceCulture);
            }
        }
        
        /// <summary>
        /// EPUBPageShortTitle and EPUBPageTitle mirror the EffectsPage short and full titles. Each
        /// is a separate lookup.
        /// </summary>
        public static string EPUBPageShortTitle {
            get {
                return ResourceManager.GetString("EPUBPageShortTitle", resourceCulture);
            }
        }
        
        public static string EPUBPageTitle {
            get {
                return ResourceManager.GetString("EPUBPageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three pagination source keys sort between the EPUB titles and EraseFlyout_Text
        /// because case is ignored: "epubpa" precedes "era".
        /// </summary>
        public static string EPubPaginationSourceType_ISBNNumber {
            get {
                return ResourceManager.GetString("EPubPaginationSourceType_ISBNNumber", resourceCulture);
            }
        }
        
        public static string EPubPaginationSourceType_None {
            get {
                return ResourceManager.GetString("EPubPaginationSourceType_None", resourceCulture);
            }
        }
        
        public static string EPubPaginationSourceType_OtherSource {
            get {
                return ResourceManager.GetString("EPubPaginationSourceType_OtherSource", resourceCulture);
            }
        }
        
        public static string EraseFlyout_Text {
            get {
                return ResourceManager.GetString("EraseFlyout_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter returns the message text only. It raises nothing and does not itself signal
        /// any settings failure.
        /// </summary>
        public static string ErrorLoadingSettings {
            get {
                return ResourceManager.GetString("ErrorLoadingSettings", resourceCulture);
            }
        }
        
        /// <summary>
        /// The four Eula keys cover the checkbox, caption, title and quit button. Each is read by
        /// its own getter.
        /// </summary>
        public static string Eula_AcceptCheckBox {
            get {
                return ResourceManager.GetString("Eula_AcceptCheckBox", resourceCulture);
            }
        }
        
        public static string Eula_DialogCaption {
            get {
                return ResourceManager.GetString("Eula_DialogCaption", resourceCulture);
            }
        }
        
        public static string Eula_DialogTitle {
            get {
                return ResourceManager.GetString("Eula_DialogTitle", resourceCulture);
            }
        }
        
        public static string Eula_QuitButton {
            get {
                return ResourceManager.GetString("Eula_QuitButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// ExifPage_All is a plain entry read like the others, and returns stored text only.
        /// </summary>
        public static string ExifPage_All {
            get {
                return ResourceManager.GetString("ExifPage_All", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key uses the spelling "Licences" and mixed-case "Cc". Both are part of the exact
        /// literal.
        /// </summary>
        public static string ExifPage_CcLicencesNone {
            get {
                return ResourceManager.GetString("ExifPage_CcLicencesNone", resourceCulture);
            }
        }
        
        public static string ExifPage_Detail_CreativeCommons {
            get {
                return ResourceManager.GetString("ExifPage_Detail_CreativeCommons", resourceCulture);
            }
        }
        
        public static string ExifPage_Detail_Exif {
            get {
                return ResourceManager.GetString("ExifPage_Detail_Exif", resourceCulture);
            }
        }
        
        public static string ExifPage_Detail_Iptc {
            get {
                return ResourceManager.GetString("ExifPage_Detail_Iptc", resourceCulture);
            }
        }
        
        public static string ExifPage_Detail_Xmp {
            get {
                return ResourceManager.GetString("ExifPage_Detail_Xmp", resourceCulture);
            }
        }
        
        /// <summary>
        /// The suffixes BJ, Crs, MM, Rights and TPg keep their mixed letter case in the keys. The
        /// literals must match the resource entries exactly as written.
        /// </summary>
        public static string ExifPage_Detail_XmpBJ {
            get {
                return ResourceManager.GetString("ExifPage_Detail_XmpBJ", resourceCulture);
            }
        }
        
        public static string ExifPage_Detail_XmpCrs {
            get {
                return ResourceManager.GetString("ExifPage_Detail_XmpCrs", resourceCulture);
            }
        }
        
        public static string ExifPage_Detail_XmpMM {
            get {
                return ResourceManager.GetString("ExifPage_Detail_XmpMM", resourceCulture);
            }
        }
        
        public static string ExifPage_Detail_XmpRights {
            get {
                return ResourceManager.GetString("ExifPage_Detail_XmpRights", resourceCulture);
            }
        }
        
        public static string ExifPage_Detail_XmpTPg {
            get {
                return ResourceManager.GetString("ExifPage_Detail_XmpTPg", resourceCulture);
            }
        }
        
        /// <summary>
        /// ExifPage_Raw sorts after the Detail keys and before the Summary keys, and is its own
        /// lookup.
        /// </summary>
        public static string ExifPage_Raw {
            get {
                return ResourceManager.GetString("ExifPage_Raw", resourceCulture);
            }
        }
        
        /// <summary>
        /// The five Summary keys are read separately, each with its own literal.
        /// </summary>
        public static string ExifPage_SummaryExif {
            get {
                return ResourceManager.GetString("ExifPage_SummaryExif", resourceCulture);
            }
        }
        
        public static string ExifPage_SummaryFile {
            get {
                return ResourceManager.GetString("ExifPage_SummaryFile", resourceCulture);
            }
        }
        
        public static string ExifPage_SummaryIptcContact {
            get {
                return ResourceManager.GetString("ExifPage_SummaryIptcContact", resourceCulture);
            }
        }
        
        public static string ExifPage_SummaryIptcImage {
            get {
                return ResourceManager.GetString("ExifPage_SummaryIptcImage", resourceCulture);
            }
        }
        
        public static string ExifPage_SummaryRights {
            get {
                return ResourceManager.GetString("ExifPage_SummaryRights", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Create, Delete, Manage and Rename preset keys are four independent entries under the
        /// "Export_" prefix.
        /// </summary>
        public static string Export_CreatePreset {
            get {
                return ResourceManager.GetString("Export_CreatePreset", resourceCulture);
            }
        }
        
        public static string Export_DeletePreset {
            get {
                return ResourceManager.GetString("Export_DeletePreset", resourceCulture);
            }
        }
        
        public static string Export_Description {
            get {
                return ResourceManager.GetString("Export_Description", resourceCulture);
            }
        }
        
        public static string Export_ManagePresets {
            get {
                return ResourceManager.GetString("Export_ManagePresets", resourceCulture);
            }
        }
        
        public static string Export_Name {
            get {
                return ResourceManager.GetString("Export_Name", resourceCulture);
            }
        }
        
        public static string Export_RenamePreset {
            get {
                return ResourceManager.GetString("Export_RenamePreset", resourceCulture);
            }
        }
        
        /// <summary>
        /// Export_Selection_with_background and Export_Selection_without_background are separate
        /// keys. So are the ExportDocumentDialog_Area_SelBg and _SelNoBg keys further down; none
        /// falls back to another.
        /// </summary>
        public static string Export_Selection_with_background {
            get {
                return ResourceManager.GetString("Export_Selection_with_background", resourceCulture);
            }
        }
        
        public static string Export_Selection_without_background {
            get {
                return ResourceManager.GetString("Export_Selection_without_background", resourceCulture);
            }
        }
        
        /// <summary>
        /// Export_Value and Export_Variable are two keys. "Value" sorts before "Variable" because
        /// "l" precedes "r".
        /// </summary>
        public static string Export_Value {
            get {
                return ResourceManager.GetString("Export_Value", resourceCulture);
            }
        }
        
        public static string Export_Variable {
            get {
                return ResourceManager.GetString("Export_Variable", resourceCulture);
            }
        }
        
        /// <summary>
        /// The underscores inside Export_Whole_Document are part of the key literal.
        /// </summary>
        public static string Export_Whole_Document {
            get {
                return ResourceManager.GetString("Export_Whole_Document", resourceCulture);
            }
        }
        
        /// <summary>
        /// Only the text is returned here; the getter does not check whether any slice name is
        /// empty.
        /// </summary>
        public static string ExportableInterface_EmptySliceName {
            get {
                return ResourceManager.GetString("ExportableInterface_EmptySliceName", resourceCulture);
            }
        }
        
        /// <summary>
        /// ExportableItem_Preset_None is separate from the other None keys in this class. Each
        /// "None" entry can hold its own text.
        /// </summary>
        public static string ExportableItem_Preset_None {
            get {
                return ResourceManager.GetString("ExportableItem_Preset_None", resourceCulture);
            }
        }
        
        public static string ExportableItem_SaveAsDialogTitle {
            get {
                return ResourceManager.GetString("ExportableItem_SaveAsDialogTitle", resourceCulture);
            }
        }
        
        public static string ExportableItem_SaveFolderButtonCaption {
            get {
                return ResourceManager.GetString("ExportableItem_SaveFolderButtonCaption", resourceCulture);
            }
        }
        
        public static string ExportableItem_SelectFolderDialogTitle {
            get {
                return ResourceManager.GetString("ExportableItem_SelectFolderDialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The two SetupIncomplete keys share a prefix but are two lookups.
        /// ExportableScale_DuplicateWarning is a third, distinct key.
        /// </summary>
        public static string ExportableItem_SetupIncomplete_Bad {
            get {
                return ResourceManager.GetString("ExportableItem_SetupIncomplete_Bad", resourceCulture);
            }
        }
        
        public static string ExportableItem_SetupIncomplete_Duplicate {
            get {
                return ResourceManager.GetString("ExportableItem_SetupIncomplete_Duplicate", resourceCulture);
            }
        }
        
        public static string ExportableScale_DuplicateWarning {
            get {
                return ResourceManager.GetString("ExportableScale_DuplicateWarning", resourceCulture);
            }
        }
        
        public static string ExportableScaleEditor_DeleteUserVariableToolTip {
            get {
                return ResourceManager.GetString("ExportableScaleEditor_DeleteUserVariableToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DPI label and DPI tooltip are separate keys. The upper-case "DPI" is part of both
        /// literals.
        /// </summary>
        public static string ExportableScaleEditor_ExportedDPILabel {
            get {
                return ResourceManager.GetString("ExportableScaleEditor_ExportedDPILabel", resourceCulture);
            }
        }
        
        public static string ExportableScaleEditor_ExportedDPIToolTip {
            get {
                return ResourceManager.GetString("ExportableScaleEditor_ExportedDPIToolTip", resourceCulture);
            }
        }
        
        public static string ExportableScaleEditor_ExtensionLabel {
            get {
                return ResourceManager.GetString("ExportableScaleEditor_ExtensionLabel", resourceCulture);
            }
        }
        
        public static string ExportableScaleEditor_FilenameLabel {
            get {
                return ResourceManager.GetString("ExportableScaleEditor_FilenameLabel", resourceCulture);
            }
        }
        
        public static string ExportableScaleEditor_OverlayUserVariableText {
            get {
                return ResourceManager.GetString("ExportableScaleEditor_OverlayUserVariableText", resourceCulture);
            }
        }
        
        public static string ExportableScaleEditor_PathComponentsLabel {
            get {
                return ResourceManager.GetString("ExportableScaleEditor_PathComponentsLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The path help and scale help labels are separate entries. The getter does no formatting,
        /// so any placeholders in the stored text reach the caller unchanged.
        /// </summary>
        public static string ExportableScaleEditor_PathHelpLabel {
            get {
                return ResourceManager.GetString("ExportableScaleEditor_PathHelpLabel", resourceCulture);
            }
        }
        
        public static string ExportableScaleEditor_PrefixLabel {
            get {
                return ResourceManager.GetString("ExportableScaleEditor_PrefixLabel", resourceCulture);
            }
        }
        
        public static string ExportableScaleEditor_ScaleHelpLabel {
            get {
                return ResourceManager.GetString("ExportableScaleEditor_ScaleHelpLabel", resourceCulture);
            }
        }
        
        public static string ExportableScaleEditor_SuffixLabel {
            get {
                return ResourceManager.GetString("ExportableScaleEditor_SuffixLabel", resourceCulture);
            }
        }
        
        public static string ExportableScaleEditor_UserScaleLabel {
            get {
                return ResourceManager.GetString("ExportableScaleEditor_UserScaleLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key ends in "Tooltip" with a lower-case "t", unlike "ToolTip" elsewhere in this
        /// class. The literal must keep this exact casing to match its entry.
        /// </summary>
        public static string ExportableScaleEditor_UserScaleTooltip {
            get {
                return ResourceManager.GetString("ExportableScaleEditor_UserScaleTooltip", resourceCulture);
            }
        }
        
        public static string ExportableScaleEditor_UserVariablesLabel {
            get {
                return ResourceManager.GetString("ExportableScaleEditor_UserVariablesLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// ExportAsPDFBookmark sorts after the "Exportable" keys, since "b" precedes "s" in
        /// "Exportab" against "ExportAs".
        /// </summary>
        public static string ExportAsPDFBookmark {
            get {
                return ResourceManager.GetString("ExportAsPDFBookmark", resourceCulture);
            }
        }
        
        /// <summary>
        /// ExportBrushesDialogFilter and ExportDocumentAsXamlDialogFilter are separate keys. The
        /// getters return the stored text unchanged and do no parsing.
        /// </summary>
        public static string ExportBrushesDialogFilter {
            get {
                return ResourceManager.GetString("ExportBrushesDialogFilter", resourceCulture);
            }
        }
        
        public static string ExportDocumentAsXamlDialogFilter {
            get {
                return ResourceManager.GetString("ExportDocumentAsXamlDialogFilter", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_Adjustments {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_Adjustments", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_AdvancedOptions {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_AdvancedOptions", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three Area keys (All, SelBg and SelNoBg) are their own entries, apart from the
        /// Export_ selection and whole-document keys above.
        /// </summary>
        public static string ExportDocumentDialog_Area_All {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_Area_All", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_Area_SelBg {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_Area_SelBg", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_Area_SelNoBg {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_Area_SelNoBg", resourceCulture);
            }
        }
        
        public static string ExportDocumentDialog_BasicOptions {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_BasicOptions", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last entry in this part of the class. A new key that sorts after it
        /// alphabetically belongs after this getter.
        /// </summary>
        public static string ExportDocumentDialog_Calculating {
            get {
                return ResourceManager.GetString("ExportDocumentDialog_Calculating", resourceCulture);
            }
        }
    }
}
