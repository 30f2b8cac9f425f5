namespace Velmelia.Affinity.Resources {
    public partial class StringTable {
        
        public static string BrushPage_ContextMenu_MoveTo {
            get {
                return ResourceManager.GetString("BrushPage_ContextMenu_MoveTo", resourceCulture);
            }
        }
        
        public static string BrushPage_ContextMenu_NewBrushFromSelection {
            get {
                return ResourceManager.GetString("BrushPage_ContextMenu_NewBrushFromSelection", resourceCulture);
            }
        }
        
        public static string BrushPage_ContextMenu_NewImageBrush {
            get {
                return ResourceManager.GetString("BrushPage_ContextMenu_NewImageBrush", resourceCulture);
            }
        }
        
        public static string BrushPage_ContextMenu_NewIntensityBrush {
            get {
                return ResourceManager.GetString("BrushPage_ContextMenu_NewIntensityBrush", resourceCulture);
            }
        }
        
        public static string BrushPage_ContextMenu_NewRoundBrush {
            get {
                return ResourceManager.GetString("BrushPage_ContextMenu_NewRoundBrush", resourceCulture);
            }
        }
        
        public static string BrushPage_ContextMenu_NewSolidBrush {
            get {
                return ResourceManager.GetString("BrushPage_ContextMenu_NewSolidBrush", resourceCulture);
            }
        }
        
        public static string BrushPage_ContextMenu_NewSquareBrush {
            get {
                return ResourceManager.GetString("BrushPage_ContextMenu_NewSquareBrush", resourceCulture);
            }
        }
        
        public static string BrushPage_ContextMenu_NewTexturedImageBrush {
            get {
                return ResourceManager.GetString("BrushPage_ContextMenu_NewTexturedImageBrush", resourceCulture);
            }
        }
        
        public static string BrushPage_ContextMenu_NewTexturedIntensityBrush {
            get {
                return ResourceManager.GetString("BrushPage_ContextMenu_NewTexturedIntensityBrush", resourceCulture);
            }
        }
        
        public static string BrushPage_ContextMenu_RenameBrush {
            get {
                return ResourceManager.GetString("BrushPage_ContextMenu_RenameBrush", resourceCulture);
            }
        }
        
        public static string BrushPage_ContextMenu_RenameCategory {
            get {
                return ResourceManager.GetString("BrushPage_ContextMenu_RenameCategory", resourceCulture);
            }
        }
        
        public static string BrushPage_ContextMenu_ResetBrush {
            get {
                return ResourceManager.GetString("BrushPage_ContextMenu_ResetBrush", resourceCulture);
            }
        }
        
        public static string BrushPage_ContextMenu_ShowAsList {
            get {
                return ResourceManager.GetString("BrushPage_ContextMenu_ShowAsList", resourceCulture);
            }
        }
        
        public static string BrushPage_ContextMenu_ShowNames {
            get {
                return ResourceManager.GetString("BrushPage_ContextMenu_ShowNames", resourceCulture);
            }
        }
        
        public static string BrushPage_ContextMenu_SortCategories {
            get {
                return ResourceManager.GetString("BrushPage_ContextMenu_SortCategories", resourceCulture);
            }
        }
        
        public static string BrushPage_ContextMenu_SortCategoriesByDate {
            get {
                return ResourceManager.GetString("BrushPage_ContextMenu_SortCategoriesByDate", resourceCulture);
            }
        }
        
        public static string BrushPage_ContextMenu_SortCategoriesByName {
            get {
                return ResourceManager.GetString("BrushPage_ContextMenu_SortCategoriesByName", resourceCulture);
            }
        }
        
        public static string BrushPage_ContextMenu_UninstallPack {
            get {
                return ResourceManager.GetString("BrushPage_ContextMenu_UninstallPack", resourceCulture);
            }
        }
        
        public static string BrushPage_ContextMenu_UpdateBrush {
            get {
                return ResourceManager.GetString("BrushPage_ContextMenu_UpdateBrush", resourceCulture);
            }
        }
        
        public static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        public static string CancelRAWDevelop {
            get {
                return ResourceManager.GetString("CancelRAWDevelop", resourceCulture);
            }
        }
        
        public static string WelvilorTeamSwitcherDialog_SignInRequired_Label {
            get {
                return ResourceManager.GetString("WelvilorTeamSwitcherDialog_SignInRequired_Label", resourceCulture);
            }
        }
        
        public static string WelvilorTeamSwitcherDialog_SwitchAccount {
            get {
                return ResourceManager.GetString("WelvilorTeamSwitcherDialog_SwitchAccount", resourceCulture);
            }
        }
        
        public static string WelvilorTeamSwitcherDialog_SwitchTeam {
            get {
                return ResourceManager.GetString("WelvilorTeamSwitcherDialog_SwitchTeam", resourceCulture);
            }
        }
        
        public static string WelvilorTeamSwitcherDialog_Title {
            get {
                return ResourceManager.GetString("WelvilorTeamSwitcherDialog_Title", resourceCulture);
            }
        }
        
        public static string CF_BITMAP {
            get {
                return ResourceManager.GetString("CF_BITMAP", resourceCulture);
            }
        }
        
        public static string CF_DIB {
            get {
                return ResourceManager.GetString("CF_DIB", resourceCulture);
            }
        }
        
        public static string CF_DIBV5 {
            get {
                return ResourceManager.GetString("CF_DIBV5", resourceCulture);
            }
        }
        
        public static string CF_DIF {
            get {
                return ResourceManager.GetString("CF_DIF", resourceCulture);
            }
        }
        
        public static string CF_ENHMETAFILE {
            get {
                return ResourceManager.GetString("CF_ENHMETAFILE", resourceCulture);
            }
        }
        
        public static string CF_HDROP {
            get {
                return ResourceManager.GetString("CF_HDROP", resourceCulture);
            }
        }
        
        public static string CF_LOCALE {
            get {
                return ResourceManager.GetString("CF_LOCALE", resourceCulture);
            }
        }
        
        public static string CF_METAFILEPICT {
            get {
                return ResourceManager.GetString("CF_METAFILEPICT", resourceCulture);
            }
        }
        
        public static string CF_OEMTEXT {
            get {
                return ResourceManager.GetString("CF_OEMTEXT", resourceCulture);
            }
        }
        
        public static string CF_PALETTE {
            get {
                return ResourceManager.GetString("CF_PALETTE", resourceCulture);
            }
        }
        
        public static string CF_PENDATA {
            get {
                return ResourceManager.GetString("CF_PENDATA", resourceCulture);
            }
        }
        
        public static string CF_RIFF {
            get {
                return ResourceManager.GetString("CF_RIFF", resourceCulture);
            }
        }
        
        public static string CF_SYLK {
            get {
                return ResourceManager.GetString("CF_SYLK", resourceCulture);
            }
        }
        
        public static string CF_TEXT {
            get {
                return ResourceManager.GetString("CF_TEXT", resourceCulture);
            }
        }
        
        public static string CF_TIFF {
            get {
                return ResourceManager.GetString("CF_TIFF", resourceCulture);
            }
        }
        
        public static string CF_UNICODETEXT {
            get {
                return ResourceManager.GetString("CF_UNICODETEXT", resourceCulture);
            }
        }
        
        public static string CF_WAVE {
            get {
                return ResourceManager.GetString("CF_WAVE", resourceCulture);
            }
        }
        
        public static string ChannelMixerOffset {
            get {
                return ResourceManager.GetString("ChannelMixerOffset", resourceCulture);
            }
        }
        
        public static string ChannelsPage_RenameSpare_Title {
            get {
                return ResourceManager.GetString("ChannelsPage_RenameSpare_Title", resourceCulture);
            }
        }
        
        public static string ChannelsPage_RenameSpare_Caption {
            get {
                return ResourceManager.GetString("ChannelsPage_RenameSpare_Caption", resourceCulture);
            }
        }
        
        public static string ChannelsPageAddToPixelSelection {
            get {
                return ResourceManager.GetString("ChannelsPageAddToPixelSelection", resourceCulture);
            }
        }
        
        public static string ChannelsPageAlpha {
            get {
                return ResourceManager.GetString("ChannelsPageAlpha", resourceCulture);
            }
        }
        
        public static string ChannelsPageClear {
            get {
                return ResourceManager.GetString("ChannelsPageClear", resourceCulture);
            }
        }
        
        public static string ChannelsPageCompositeLabel {
            get {
                return ResourceManager.GetString("ChannelsPageCompositeLabel", resourceCulture);
            }
        }
        
        public static string ChannelsPageCreateGreyscaleLayer {
            get {
                return ResourceManager.GetString("ChannelsPageCreateGreyscaleLayer", resourceCulture);
            }
        }
        
        public static string ChannelsPageCreateMaskLayer {
            get {
                return ResourceManager.GetString("ChannelsPageCreateMaskLayer", resourceCulture);
            }
        }
        
        public static string ChannelsPageCreateSpareChannel {
            get {
                return ResourceManager.GetString("ChannelsPageCreateSpareChannel", resourceCulture);
            }
        }
        
        public static string ChannelsPageDelete {
            get {
                return ResourceManager.GetString("ChannelsPageDelete", resourceCulture);
            }
        }
        
        public static string ChannelsPageDeleteButtonToolTip {
            get {
                return ResourceManager.GetString("ChannelsPageDeleteButtonToolTip", resourceCulture);
            }
        }
        
        public static string ChannelsPageDeselect {
            get {
                return ResourceManager.GetString("ChannelsPageDeselect", resourceCulture);
            }
        }
        
        public static string ChannelsPageDuplicate {
            get {
                return ResourceManager.GetString("ChannelsPageDuplicate", resourceCulture);
            }
        }
        
        public static string ChannelsPageEditableButtonToolTip {
            get {
                return ResourceManager.GetString("ChannelsPageEditableButtonToolTip", resourceCulture);
            }
        }
        
        public static string ChannelsPageFill {
            get {
                return ResourceManager.GetString("ChannelsPageFill", resourceCulture);
            }
        }
        
        public static string ChannelsPageIntersectWithPixelSelection {
            get {
                return ResourceManager.GetString("ChannelsPageIntersectWithPixelSelection", resourceCulture);
            }
        }
        
        public static string ChannelsPageInvert {
            get {
                return ResourceManager.GetString("ChannelsPageInvert", resourceCulture);
            }
        }
        
        public static string ChannelsPageInvertButtonToolTip {
            get {
                return ResourceManager.GetString("ChannelsPageInvertButtonToolTip", resourceCulture);
            }
        }
        
        public static string ChannelsPageLoadTo {
            get {
                return ResourceManager.GetString("ChannelsPageLoadTo", resourceCulture);
            }
        }
        
        public static string ChannelsPageLoadToAlpha {
            get {
                return ResourceManager.GetString("ChannelsPageLoadToAlpha", resourceCulture);
            }
        }
        
        public static string ChannelsPageLoadToPixelSelection {
            get {
                return ResourceManager.GetString("ChannelsPageLoadToPixelSelection", resourceCulture);
            }
        }
        
        public static string ChannelsPagePixelSelection {
            get {
                return ResourceManager.GetString("ChannelsPagePixelSelection", resourceCulture);
            }
        }
        
        public static string ChannelsPageQuickMaskButtonToolTip {
            get {
                return ResourceManager.GetString("ChannelsPageQuickMaskButtonToolTip", resourceCulture);
            }
        }
        
        public static string ChannelsPageRename {
            get {
                return ResourceManager.GetString("ChannelsPageRename", resourceCulture);
            }
        }
        
        public static string ChannelsPageResetButtonToolTip {
            get {
                return ResourceManager.GetString("ChannelsPageResetButtonToolTip", resourceCulture);
            }
        }
        
        public static string ChannelsPageSelectAll {
            get {
                return ResourceManager.GetString("ChannelsPageSelectAll", resourceCulture);
            }
        }
        
        public static string ChannelsPageShortTitle {
            get {
                return ResourceManager.GetString("ChannelsPageShortTitle", resourceCulture);
            }
        }
        
        public static string ChannelsPageSubtractFromPixelSelection {
            get {
                return ResourceManager.GetString("ChannelsPageSubtractFromPixelSelection", resourceCulture);
            }
        }
        
        public static string ChannelsPageTitle {
            get {
                return ResourceManager.GetString("ChannelsPageTitle", resourceCulture);
            }
        }
        
        public static string ChannelsPageToggleEditable {
            get {
                return ResourceManager.GetString("ChannelsPageToggleEditable", resourceCulture);
            }
        }
        
        public static string ChannelsPageToggleQuickMask {
            get {
                return ResourceManager.GetString("ChannelsPageToggleQuickMask", resourceCulture);
            }
        }
        
        public static string ChannelsPageToggleVisible {
            get {
                return ResourceManager.GetString("ChannelsPageToggleVisible", resourceCulture);
            }
        }
        
        public static string ChannelsPageVisibleButtonToolTip {
            get {
                return ResourceManager.GetString("ChannelsPageVisibleButtonToolTip", resourceCulture);
            }
        }
        
        public static string CharacterPage_BackgroundColourTooltip {
            get {
                return ResourceManager.GetString("CharacterPage_BackgroundColourTooltip", resourceCulture);
            }
        }
        
        public static string CharacterPage_BaselineTooltip {
            get {
                return ResourceManager.GetString("CharacterPage_BaselineTooltip", resourceCulture);
            }
        }
        
        public static string CharacterPage_CharacterStyleTooltip {
            get {
                return ResourceManager.GetString("CharacterPage_CharacterStyleTooltip", resourceCulture);
            }
        }
        
        public static string CharacterPage_DecorationsSection {
            get {
                return ResourceManager.GetString("CharacterPage_DecorationsSection", resourceCulture);
            }
        }
        
        public static string CharacterPage_FontCollectionTooltip {
            get {
                return ResourceManager.GetString("CharacterPage_FontCollectionTooltip", resourceCulture);
            }
        }
        
        public static string CharacterPage_FontColourTooltip {
            get {
                return ResourceManager.GetString("CharacterPage_FontColourTooltip", resourceCulture);
            }
        }
        
        public static string CharacterPage_FontFamilyTooltip {
            get {
                return ResourceManager.GetString("CharacterPage_FontFamilyTooltip", resourceCulture);
            }
        }
        
        public static string CharacterPage_FontSizeTooltip {
            get {
                return ResourceManager.GetString("CharacterPage_FontSizeTooltip", resourceCulture);
            }
        }
        
        public static string CharacterPage_FontStyleTooltip {
            get {
                return ResourceManager.GetString("CharacterPage_FontStyleTooltip", resourceCulture);
            }
        }
        
        public static string CharacterPage_FontSubsetTooltip {
            get {
                return ResourceManager.GetString("CharacterPage_FontSubsetTooltip", resourceCulture);
            }
        }
        
        public static string CharacterPage_FontVariationsTooltip {
            get {
                return ResourceManager.GetString("CharacterPage_FontVariationsTooltip", resourceCulture);
            }
        }
        
        public static string CharacterPage_HorizontalScaleTooltip {
            get {
                return ResourceManager.GetString("CharacterPage_HorizontalScaleTooltip", resourceCulture);
            }
        }
        
        public static string CharacterPage_HyphenationLanguage {
            get {
                return ResourceManager.GetString("CharacterPage_HyphenationLanguage", resourceCulture);
            }
        }
        
        public static string CharacterPage_HyphenationLanguageTooltip {
            get {
                return ResourceManager.GetString("CharacterPage_HyphenationLanguageTooltip", resourceCulture);
            }
        }
        
        public static string CharacterPage_KerningTooltip {
            get {
                return ResourceManager.GetString("CharacterPage_KerningTooltip", resourceCulture);
            }
        }
        
        public static string CharacterPage_LanguageSection {
            get {
                return ResourceManager.GetString("CharacterPage_LanguageSection", resourceCulture);
            }
        }
        
        public static string CharacterPage_LeadingOverrideTooltip {
            get {
                return ResourceManager.GetString("CharacterPage_LeadingOverrideTooltip", resourceCulture);
            }
        }
        
        public static string CharacterPage_NoBreak {
            get {
                return ResourceManager.GetString("CharacterPage_NoBreak", resourceCulture);
            }
        }
        
        public static string CharacterPage_OpticalAlignment {
            get {
                return ResourceManager.GetString("CharacterPage_OpticalAlignment", resourceCulture);
            }
        }
        
        public static string CharacterPage_OpticalAlignmentAdd {
            get {
                return ResourceManager.GetString("CharacterPage_OpticalAlignmentAdd", resourceCulture);
            }
        }
        
        public static string CharacterPage_OpticalAlignmentCharacters {
            get {
                return ResourceManager.GetString("CharacterPage_OpticalAlignmentCharacters", resourceCulture);
            }
        }
        
        public static string CharacterPage_OpticalAlignmentFont {
            get {
                return ResourceManager.GetString("CharacterPage_OpticalAlignmentFont", resourceCulture);
            }
        }
        
        public static string CharacterPage_OpticalAlignmentLeft {
            get {
                return ResourceManager.GetString("CharacterPage_OpticalAlignmentLeft", resourceCulture);
            }
        }
        
        public static string CharacterPage_OpticalAlignmentManual {
            get {
                return ResourceManager.GetString("CharacterPage_OpticalAlignmentManual", resourceCulture);
            }
        }
        
        public static string CharacterPage_OpticalAlignmentNone {
            get {
                return ResourceManager.GetString("CharacterPage_OpticalAlignmentNone", resourceCulture);
            }
        }
        
        public static string CharacterPage_OpticalAlignmentRemove {
            get {
                return ResourceManager.GetString("CharacterPage_OpticalAlignmentRemove", resourceCulture);
            }
        }
        
        public static string CharacterPage_OpticalAlignmentRight {
            get {
                return ResourceManager.GetString("CharacterPage_OpticalAlignmentRight", resourceCulture);
            }
        }
        
        public static string CharacterPage_OpticalAlignmentSource {
            get {
                return ResourceManager.GetString("CharacterPage_OpticalAlignmentSource", resourceCulture);
            }
        }
        
        public static string CharacterPage_OutlineColourTooltip {
            get {
                return ResourceManager.GetString("CharacterPage_OutlineColourTooltip", resourceCulture);
            }
        }
        
        public static string CharacterPage_OutlineStrokeTooltip {
            get {
                return ResourceManager.GetString("CharacterPage_OutlineStrokeTooltip", resourceCulture);
            }
        }
        
        public static string CharacterPage_PositioningSection {
            get {
                return ResourceManager.GetString("CharacterPage_PositioningSection", resourceCulture);
            }
        }
        
        public static string CharacterPage_ShearTooltip {
            get {
                return ResourceManager.GetString("CharacterPage_ShearTooltip", resourceCulture);
            }
        }
        
        public static string CharacterPage_Spelling {
            get {
                return ResourceManager.GetString("CharacterPage_Spelling", resourceCulture);
            }
        }
        
        public static string CharacterPage_SpellingLanguageTooltip {
            get {
                return ResourceManager.GetString("CharacterPage_SpellingLanguageTooltip", resourceCulture);
            }
        }
        
        public static string CharacterPage_StrikethroughColourTooltip {
            get {
                return ResourceManager.GetString("CharacterPage_StrikethroughColourTooltip", resourceCulture);
            }
        }
        
        public static string CharacterPage_SuperSubscriptTooltip {
            get {
                return ResourceManager.GetString("CharacterPage_SuperSubscriptTooltip", resourceCulture);
            }
        }
        
        public static string CharacterPage_TrackingTooltip {
            get {
                return ResourceManager.GetString("CharacterPage_TrackingTooltip", resourceCulture);
            }
        }
        
        public static string CharacterPage_TypographyLanguage {
            get {
                return ResourceManager.GetString("CharacterPage_TypographyLanguage", resourceCulture);
            }
        }
        
        public static string CharacterPage_TypographyLanguageTooltip {
            get {
                return ResourceManager.GetString("CharacterPage_TypographyLanguageTooltip", resourceCulture);
            }
        }
        
        public static string CharacterPage_TypographyScript {
            get {
                return ResourceManager.GetString("CharacterPage_TypographyScript", resourceCulture);
            }
        }
        
        public static string CharacterPage_TypographyScriptTooltip {
            get {
                return ResourceManager.GetString("CharacterPage_TypographyScriptTooltip", resourceCulture);
            }
        }
        
        public static string CharacterPage_TypographySection {
            get {
                return ResourceManager.GetString("CharacterPage_TypographySection", resourceCulture);
            }
        }
        
        public static string CharacterPage_UnderlineColourTooltip {
            get {
                return ResourceManager.GetString("CharacterPage_UnderlineColourTooltip", resourceCulture);
            }
        }
        
        public static string CharacterPage_VerticalScaleTooltip {
            get {
                return ResourceManager.GetString("CharacterPage_VerticalScaleTooltip", resourceCulture);
            }
        }
        
        public static string CharacterPageContextMenu_FontColour {
            get {
                return ResourceManager.GetString("CharacterPageContextMenu_FontColour", resourceCulture);
            }
        }
        
        public static string CharacterPageContextMenu_ShowTypography {
            get {
                return ResourceManager.GetString("CharacterPageContextMenu_ShowTypography", resourceCulture);
            }
        }
        
        public static string CharacterPageShortTitle {
            get {
                return ResourceManager.GetString("CharacterPageShortTitle", resourceCulture);
            }
        }
        
        public static string CharacterPageTitle {
            get {
                return ResourceManager.GetString("CharacterPageTitle", resourceCulture);
            }
        }
        
        public static string CheckingForUpdate {
            get {
                return ResourceManager.GetString("CheckingForUpdate", resourceCulture);
            }
        }
        
        public static string CheckingLicenceConfiguration {
            get {
                return ResourceManager.GetString("CheckingLicenceConfiguration", resourceCulture);
            }
        }
        
        public static string CheckLicence_Text {
            get {
                return ResourceManager.GetString("CheckLicence_Text", resourceCulture);
            }
        }
        
        public static string CheckLicence_Title {
            get {
                return ResourceManager.GetString("CheckLicence_Title", resourceCulture);
            }
        }
        
        public static string ChordAccentedAnalogic {
            get {
                return ResourceManager.GetString("ChordAccentedAnalogic", resourceCulture);
            }
        }
        
        public static string ChordAnalogous {
            get {
                return ResourceManager.GetString("ChordAnalogous", resourceCulture);
            }
        }
        
        public static string ChordComplementary {
            get {
                return ResourceManager.GetString("ChordComplementary", resourceCulture);
            }
        }
        
        public static string ChordShades {
            get {
                return ResourceManager.GetString("ChordShades", resourceCulture);
            }
        }
        
        public static string ChordSplitComplementary {
            get {
                return ResourceManager.GetString("ChordSplitComplementary", resourceCulture);
            }
        }
        
        public static string ChordSquare {
            get {
                return ResourceManager.GetString("ChordSquare", resourceCulture);
            }
        }
        
        public static string ChordTetradic {
            get {
                return ResourceManager.GetString("ChordTetradic", resourceCulture);
            }
        }
        
        public static string ChordTints {
            get {
                return ResourceManager.GetString("ChordTints", resourceCulture);
            }
        }
        
        public static string ChordTones {
            get {
                return ResourceManager.GetString("ChordTones", resourceCulture);
            }
        }
        
        public static string ChordTriadic {
            get {
                return ResourceManager.GetString("ChordTriadic", resourceCulture);
            }
        }
        
        public static string CicpPrimaries_BT2020 {
            get {
                return ResourceManager.GetString("CicpPrimaries_BT2020", resourceCulture);
            }
        }
        
        public static string CicpPrimaries_BT601_5 {
            get {
                return ResourceManager.GetString("CicpPrimaries_BT601_5", resourceCulture);
            }
        }
        
        public static string CicpPrimaries_BT601_6 {
            get {
                return ResourceManager.GetString("CicpPrimaries_BT601_6", resourceCulture);
            }
        }
        
        public static string CicpPrimaries_BT709 {
            get {
                return ResourceManager.GetString("CicpPrimaries_BT709", resourceCulture);
            }
        }
        
        public static string CicpPrimaries_P3D65 {
            get {
                return ResourceManager.GetString("CicpPrimaries_P3D65", resourceCulture);
            }
        }
        
        public static string CicpTransferFunction_BT2020 {
            get {
                return ResourceManager.GetString("CicpTransferFunction_BT2020", resourceCulture);
            }
        }
        
        public static string CicpTransferFunction_BT2100 {
            get {
                return ResourceManager.GetString("CicpTransferFunction_BT2100", resourceCulture);
            }
        }
        
        public static string CicpTransferFunction_BT601 {
            get {
                return ResourceManager.GetString("CicpTransferFunction_BT601", resourceCulture);
            }
        }
        
        public static string CicpTransferFunction_BT709 {
            get {
                return ResourceManager.GetString("CicpTransferFunction_BT709", resourceCulture);
            }
        }
        
        public static string CicpTransferFunction_HLG {
            get {
                return ResourceManager.GetString("CicpTransferFunction_HLG", resourceCulture);
            }
        }
        
        public static string CicpTransferFunction_PQ {
            get {
                return ResourceManager.GetString("CicpTransferFunction_PQ", resourceCulture);
            }
        }
        
        public static string ClearAuthSession {
            get {
                return ResourceManager.GetString("ClearAuthSession", resourceCulture);
            }
        }
        
        public static string ClearUserData_GenerationsReset_PromptText {
            get {
                return ResourceManager.GetString("ClearUserData_GenerationsReset_PromptText", resourceCulture);
            }
        }
        
        public static string ClearUserData_LicenceReset_PromptText {
            get {
                return ResourceManager.GetString("ClearUserData_LicenceReset_PromptText", resourceCulture);
            }
        }
        
        public static string ClearUserDataDialog_Cancel {
            get {
                return ResourceManager.GetString("ClearUserDataDialog_Cancel", resourceCulture);
            }
        }
        
        public static string ClearUserDataDialog_Clear {
            get {
                return ResourceManager.GetString("ClearUserDataDialog_Clear", resourceCulture);
            }
        }
        
        public static string ClearUserDataDialog_DeselectAll {
            get {
                return ResourceManager.GetString("ClearUserDataDialog_DeselectAll", resourceCulture);
            }
        }
        
        public static string ClearUserDataDialog_Prompt {
            get {
                return ResourceManager.GetString("ClearUserDataDialog_Prompt", resourceCulture);
            }
        }
        
        public static string ClearUserDataDialog_SelectAll {
            get {
                return ResourceManager.GetString("ClearUserDataDialog_SelectAll", resourceCulture);
            }
        }
        
        public static string ClearUserDataDialog_TitleLabel {
            get {
                return ResourceManager.GetString("ClearUserDataDialog_TitleLabel", resourceCulture);
            }
        }
        
        public static string ClearUserDefaults {
            get {
                return ResourceManager.GetString("ClearUserDefaults", resourceCulture);
            }
        }
        
        public static string Clipboard_CannotCreateDocument {
            get {
                return ResourceManager.GetString("Clipboard_CannotCreateDocument", resourceCulture);
            }
        }
        
        public static string Clipboard_CannotCreateDocumentTitle {
            get {
                return ResourceManager.GetString("Clipboard_CannotCreateDocumentTitle", resourceCulture);
            }
        }
        
        public static string Clipboard_CannotOpen {
            get {
                return ResourceManager.GetString("Clipboard_CannotOpen", resourceCulture);
            }
        }
        
        public static string Clipboard_CannotPaste {
            get {
                return ResourceManager.GetString("Clipboard_CannotPaste", resourceCulture);
            }
        }
        
        public static string Clipboard_CannotPasteTitle {
            get {
                return ResourceManager.GetString("Clipboard_CannotPasteTitle", resourceCulture);
            }
        }
        
        public static string Clipboard_PhysicalSize {
            get {
                return ResourceManager.GetString("Clipboard_PhysicalSize", resourceCulture);
            }
        }
        
        public static string ClippedGroup_Text {
            get {
                return ResourceManager.GetString("ClippedGroup_Text", resourceCulture);
            }
        }
        
        public static string CloseAllDocuments_DevelopWarning {
            get {
                return ResourceManager.GetString("CloseAllDocuments_DevelopWarning", resourceCulture);
            }
        }
        
        public static string CloseAllDocuments_OpenWarning {
            get {
                return ResourceManager.GetString("CloseAllDocuments_OpenWarning", resourceCulture);
            }
        }
        
        public static string CloseAllDocuments_Title {
            get {
                return ResourceManager.GetString("CloseAllDocuments_Title", resourceCulture);
            }
        }
        
        public static string CloseDocument {
            get {
                return ResourceManager.GetString("CloseDocument", resourceCulture);
            }
        }
        
        public static string CloseDocument_DevelopWarning {
            get {
                return ResourceManager.GetString("CloseDocument_DevelopWarning", resourceCulture);
            }
        }
        
        public static string CloseDocument_SaveAbandonedCaption {
            get {
                return ResourceManager.GetString("CloseDocument_SaveAbandonedCaption", resourceCulture);
            }
        }
        
        public static string CloseDocument_SaveAbandonedDescription {
            get {
                return ResourceManager.GetString("CloseDocument_SaveAbandonedDescription", resourceCulture);
            }
        }
        
        public static string CloseDocument_SaveAbandonedTitle {
            get {
                return ResourceManager.GetString("CloseDocument_SaveAbandonedTitle", resourceCulture);
            }
        }
        
        public static string CloseDocument_SaveModificationsCaption {
            get {
                return ResourceManager.GetString("CloseDocument_SaveModificationsCaption", resourceCulture);
            }
        }
        
        public static string CloseDocument_SaveModificationsDescription {
            get {
                return ResourceManager.GetString("CloseDocument_SaveModificationsDescription", resourceCulture);
            }
        }
        
        public static string CloseDocument_SaveModificationsTitle {
            get {
                return ResourceManager.GetString("CloseDocument_SaveModificationsTitle", resourceCulture);
            }
        }
        
        public static string CloseDocument_Title {
            get {
                return ResourceManager.GetString("CloseDocument_Title", resourceCulture);
            }
        }
        
        public static string ColourBrushFlyout_Text {
            get {
                return ResourceManager.GetString("ColourBrushFlyout_Text", resourceCulture);
            }
        }
        
        public static string ColourChooser_TitleLabel {
            get {
                return ResourceManager.GetString("ColourChooser_TitleLabel", resourceCulture);
            }
        }
        
        public static string ColourChooserCMYKLabel {
            get {
                return ResourceManager.GetString("ColourChooserCMYKLabel", resourceCulture);
            }
        }
        
        public static string ColourChooserHSLColourWheelLabel {
            get {
                return ResourceManager.GetString("ColourChooserHSLColourWheelLabel", resourceCulture);
            }
        }
        
        public static string ColourChooserHSLLabel {
            get {
                return ResourceManager.GetString("ColourChooserHSLLabel", resourceCulture);
            }
        }
        
        public static string ColourChooserHueLabel {
            get {
                return ResourceManager.GetString("ColourChooserHueLabel", resourceCulture);
            }
        }
        
        public static string ColourChooserLightnessLabel {
            get {
                return ResourceManager.GetString("ColourChooserLightnessLabel", resourceCulture);
            }
        }
        
        public static string ColourChooserRGBLabel {
            get {
                return ResourceManager.GetString("ColourChooserRGBLabel", resourceCulture);
            }
        }
        
        public static string ColourChooserSaturationLabel {
            get {
                return ResourceManager.GetString("ColourChooserSaturationLabel", resourceCulture);
            }
        }
        
        public static string ColourDepth16BitLabel {
            get {
                return ResourceManager.GetString("ColourDepth16BitLabel", resourceCulture);
            }
        }
        
        public static string ColourDepth8BitLabel {
            get {
                return ResourceManager.GetString("ColourDepth8BitLabel", resourceCulture);
            }
        }
        
        public static string ColourDepthPercentageLabel {
            get {
                return ResourceManager.GetString("ColourDepthPercentageLabel", resourceCulture);
            }
        }
        
        public static string ColourEditor_Intensity {
            get {
                return ResourceManager.GetString("ColourEditor_Intensity", resourceCulture);
            }
        }
        
        public static string ColourEditor_RelatveToDocument {
            get {
                return ResourceManager.GetString("ColourEditor_RelatveToDocument", resourceCulture);
            }
        }
        
        public static string ColourEditorCMYKCLabel {
            get {
                return ResourceManager.GetString("ColourEditorCMYKCLabel", resourceCulture);
            }
        }
        
        public static string ColourEditorCMYKKLabel {
            get {
                return ResourceManager.GetString("ColourEditorCMYKKLabel", resourceCulture);
            }
        }
        
        public static string ColourEditorCMYKMLabel {
            get {
                return ResourceManager.GetString("ColourEditorCMYKMLabel", resourceCulture);
            }
        }
        
        public static string ColourEditorCMYKYLabel {
            get {
                return ResourceManager.GetString("ColourEditorCMYKYLabel", resourceCulture);
            }
        }
    }
}
