namespace Velmelia.Interop.Persona.Services
{
    /// <summary>
    /// Each named choice is its own bit, from 0x01 to 0x200, with None as 0. Choices can therefore
    /// be OR'd into one int and tested with &amp;. A new member needs an unused bit; the next free
    /// one is 0x400.
    /// </summary>
    public enum MessageChoice : int
    {
        None = 0,
        OK = 0x01,
        Cancel = 0x02,
        Yes = 0x04,
        No = 0x08,
        Help = 0x10,
        Download = 0x20,
        Retry = 0x40,
        ApplyToAll = 0x80,
        Always = 0x100,
        Never = 0x200,

        // The usual sets of buttons, OR'd from the choices above.
        YesNo = Yes | No,
        YesNoCancel = Yes | No | Cancel,

        // Other names of the same bits: Ok is OK; a message of two custom buttons answers its
        // first button as ChoiceOne (OK) and its second as SecondChoice (Cancel), and ChoiceThree
        // (1 | 2) asks for both.
        Ok = OK,
        OkCancel = OK | Cancel,
        ChoiceOne = OK,
        SecondChoice = Cancel,
        ChoiceThree = ChoiceOne | SecondChoice
    }

    /// <summary>
    /// Values run 0 to 5 in order: Warning 1, Error 2, Question 3, Information 4, Custom 5.
    /// Appending keeps them; inserting renumbers every later member. MB_ICONQUESTION and
    /// MB_USERICON carry the Windows message box bits (0x20, 0x80), which callers OR together.
    /// </summary>
    public enum MessageIcon : int
    {
        None = 0,
        Warning,
        Error,
        Question,
        Information,
        Custom,
        MB_ICONQUESTION = 0x20,
        MB_USERICON = 0x80
    }

    /// <summary>
    /// Panel ids as four-character codes. Each byte of the uint is one ASCII character, with the
    /// first character in the high byte. They are const, so their values are copied into every
    /// assembly that uses them, and a changed value reaches those assemblies only after they are
    /// rebuilt. A new id should not repeat an existing value, or the two could not be told apart.
    /// </summary>
    public static class PageIds
    {
        /// <summary>
        /// Worked example: 'S' 0x53, 'e' 0x65, 'p' 0x70 and 'a' 0x61 give 0x53657061.
        /// </summary>
        public const uint Separator = 0x53657061; // 'Sepa'

        public const uint ColourPage       = 0x436C6F72; // 'Clor'
        public const uint SwatchPage       = 0x53777470; // 'Swtp'
        public const uint BrushPage        = 0x42727573; // 'Brus'
        public const uint LayerPage        = 0x4C727972; // 'Lryr'
        public const uint ChannelsPage     = 0x4368616E; // 'Chan'
        public const uint MetadataPage     = 0x4D657461; // 'Meta'
        public const uint DevelopMetadataPage = 0x44764D70; // 'DvMp'
        public const uint HistoryPage      = 0x48697374; // 'Hist'
        public const uint EffectsPage      = 0x45666678; // 'Effx'
        public const uint StylesPage       = 0x5374796C; // 'Styl'
        public const uint SymbolsPage      = 0x53796D62; // 'Symb'
        public const uint SnapshotsPage    = 0x536E6170; // 'Snap'
        public const uint DevelopBasicPage      = 0x44657642; // 'DevB'
        public const uint DevelopLensPage       = 0x4465764C; // 'DevL'
        public const uint DevelopDetailsPage    = 0x44657644; // 'DevD'
        public const uint DevelopTonesPage      = 0x44657654; // 'DevT'
        public const uint DevelopOverlaysPage   = 0x4465764F; // 'DevO'
        public const uint DevelopMaskPage       = 0x4465764D; // 'DevM'
        public const uint DevelopPresetsPage    = 0x44657650; // 'DevP'
        public const uint ToningBasicPage    = 0x546F6E42; // 'TonB'
        public const uint ToningPresetsPage  = 0x546F6E50; // 'TonP'
        public const uint ToningOverlaysPage = 0x546F6E4F; // 'TonO'
        public const uint AdjustmentsPage  = 0x41646A50; // 'AdjP'
        public const uint TransformConstraintsPage = 0x5472436E; // 'TrCn'
        public const uint AssetsPage       = 0x41737365; // 'Asse'
        public const uint NavigatorPage    = 0x4E617650; // 'NavP'
        public const uint StrokePage       = 0x53747250; // 'StrP'
        public const uint MacroPage        = 0x4D616350; // 'MacP'
        public const uint ExportLayerPage  = 0x45784C79; // 'ExLy'
        public const uint PlanesPage       = 0x506C6E50; // 'PlnP'
        public const uint StockPage        = 0x53746B50; // 'StkP'
        public const uint AppearancePage   = 0x41707050; // 'AppP'
        public const uint BlendPage        = 0x426C6E50; // 'BlnP'
        public const uint PagesPage        = 0x50675061; // 'PgPa'
        public const uint TablePage        = 0x54425061; // 'TBPa'
        public const uint TextStylesPage   = 0x54537450; // 'TStP'
        public const uint HyperlinkPage    = 0x486B5061; // 'HkPa'
        public const uint AnchorPage       = 0x416E6350; // 'AncP'
        public const uint FieldsPage       = 0x466C6450; // 'FldP'
        public const uint PinningPage      = 0x50696E50; // 'PinP'
        public const uint TocPage          = 0x546F6350; // 'TocP'
        public const uint IndexPage        = 0x49647850; // 'IdxP'
        public const uint PreflightPage    = 0x50726550; // 'PreP'
        public const uint BooksPage        = 0x426F6B50; // 'BokP'
        public const uint AstroStackFilesPage   = 0x41534650; // 'ASFP'
        public const uint AstroStackOptionsPage = 0x41534F50; // 'ASOP'
        /// <summary>
        /// Differs from AstroStackOptionsPage only in the case of its third character (0x6F against
        /// 0x4F). Codes are case-sensitive, so the two stay distinct.
        /// </summary>
        public const uint AstroStackRAWOptionsPage = 0x41536F50; // 'ASoP'
        public const uint AstroStackResultsPage = 0x41535250; // 'ASRP'
        public const uint AstroStackPreviewPage = 0x41535052; // 'ASPR'
        public const uint NotesPage        = 0x4E745067; // 'NtPg'
        public const uint PlaceImageSourcesPage = 0x50695370; // 'PiSp'
        public const uint CrossReferencesPage = 0x43525067; // 'CRPg'
        public const uint TagsPage         = 0x54675067; // 'TgPg'
        public const uint ReadingOrderPage = 0x524F5067; // 'ROPg'
        public const uint EPUBPage         = 0x45505067; // 'EPPg'
        public const uint PlateSolvingPage = 0x506C7450; // 'PltP'
        public const uint QuickExportPage  = 0x51457870; // 'QExp'
        /// <summary>
        /// An all-lowercase code, still one ASCII character per byte like the rest.
        /// </summary>
        public const uint DocumentTagsPage = 0x74616773; // 'tags'
        public const uint HistogramPage    = 0x48697350; // 'HisP'
        public const uint ScopePage        = 0x53636F70; // 'Scop'
        public const uint LineStylePage    = 0x4C735067; // 'LsPg'
        public const uint TypographyPage   = 0x4F705450; // 'OpTP'
        public const uint LayerStatePage   = 0x4C795370; // 'LySp'
        public const uint ParagraphPage    = 0x50617250; // 'ParP'
        public const uint CharacterPage    = 0x43687250; // 'ChrP'
        public const uint TableFormatsPage = 0x54626C46; // 'TblF'
        public const uint TextFramePage    = 0x54465067; // 'TFPg'
        public const uint GlyphsPage       = 0x47427250; // 'GBrP'
        public const uint Preview32BitPage  = 0x33325067; // '32Pg'
        public const uint FindAndReplacePage = 0x46525067; // 'FRPg'
        public const uint TransformPage        = 0x54725067; // 'TrPg'
        public const uint DevelopSnapshotsPage = 0x4476536E; // 'DvSn'
        public const uint ExportOptionsPage     = 0x45784F70; // 'ExOp'
        public const uint ExportPropertyPage    = 0x45785070; // 'ExPp'
        public const uint ExportItemsPage       = 0x45784970; // 'ExIp'
        public const uint LiquifyMeshPage   = 0x4C6D5067; // 'LmPg'
        public const uint LiquifyBrushPage  = 0x4C625067; // 'LbPg'
        public const uint LiquifyMaskPage   = 0x4C6D7350; // 'LmsP'
        public const uint AutoFocusPage     = 0x41665067; // 'AfPg'
        public const uint BatchPage        = 0x42745067; // 'BtPg'
        public const uint CloneBrushSourcesPage = 0x43625370; // 'CbSp'
        public const uint InfoPage         = 0x496E6670; // 'Infp'
        public const uint LinksPage        = 0x4C6E5067; // 'LnPg'
        public const uint LibraryPage      = 0x4C696250; // 'LibP'
        public const uint LogConsolePage   = 0x4C67436F; // 'LgCo'
        public const uint GpuPage          = 0x47707550; // 'GpuP'
        public const uint QuickAdjustmentsPage = 0x516B4170; // 'QkAp'
        public const uint DebugPage = 0x64656275;
        public const uint DataMergePage = 0x44746D50;
        public const uint GenAIHelpPage = 0x47414870; // 'GAHp'
        public const uint GenerateImagePage = 0x47656E49; // 'GenI'
        public const uint GenerationsPage = 0x47656E53; // 'GenS'
        public const uint DetectionsPage = 0x44657453; // 'DetS'
        public const uint BrandKitsPage = 0x4272644B; // 'BrdK'
        public const uint HelpPage = 0x48656C70; // 'Help'
        public const uint ScriptsLibraryPage = 0x53637270; // 'Scrp'
        public const uint ScriptEditorPage = 0x53637245;   // 'ScrE'
        public const uint RunningScriptsPage = 0x52536372; // 'RScr'
    }
}
