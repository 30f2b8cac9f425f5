/*
 * Declares the value sets, two interfaces and two delegates used by this interop layer for layout,
 * lines, paths, PDF export, preflight, rasters, resampling, stacking, tables, text and colour
 * pickers. Most enums are int-backed with explicit numbers, so a stored or cast integer means
 * whatever number is written here. Several enums skip numbers, list members out of numeric order,
 * or give one number two names, which affects parsing, formatting and enumeration. The interfaces
 * hold no state and need no particular call order.
 */
using System;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    public interface IToolBarSetDataSource
    {
        string Text { get; }
        /// <summary>
        /// Both accessors carry MarshalAs U1, so the bool crosses the unmanaged boundary as a
        /// single byte, 0 or 1, instead of the wider default bool layout. An implementation must
        /// keep both attributes so that reads and writes use the same width.
        /// </summary>
        bool ShowText { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
    }
    public enum InvertMethod
    {
        InfraredRB = 0,
        InfraredRGB = 1,
        Negative = 2,
    }
    public enum LayoutModelEnum
    {
        Single = 0,
        Tiled = 1,
        NUp = 2,
        Book = 3,
        Booklet = 4,
    }
    public enum LensProfileCategory
    {
        All = 0,
        Recent = 1,
        Favourites = 2,
        Detected = 3,
        /// <summary>
        /// Max has no explicit value, so it becomes 4, one past Detected. It therefore equals the
        /// number of real categories and is not a category itself.
        /// </summary>
        Max,
    }
    public enum LineAlign
    {
        Centre = 0,
        Inside = 1,
        Outside = 2,
    }
    public enum LineCap
    {
        Butt = 0,
        Square = 1,
        Round = 2,
    }
    public enum LineDraw
    {
        Back = 0,
        Front = 1,
    }
    public enum LineJoin
    {
        Mitre = 0,
        MitreRevert = 1,
        Round = 2,
        Bevel = 3,
        MitreRound = 4,
    }
    public enum LineType
    {
        None = 0,
        Solid = 1,
        Dash = 2,
        Texture = 3,
        /// <summary>
        /// NoChange is -1, below the 0 to 3 run of drawable types, so a range check over the real
        /// types must treat it separately.
        /// </summary>
        NoChange = -1,
    }
    public enum LinkedNodeType
    {
        None = 0,
        Partial = 1,
        Full = 2,
    }
    public enum MacroAlignMode
    {
        AlignInherit = 0,
        AlignCenter = 1,
        AlignTopLeft = 2,
        AlignTopRight = 3,
        AlignBottomLeft = 4,
        AlignBottomRight = 5,
    }
    public enum MacroScaleMode
    {
        ScaleInherit = 0,
        ScaleStretch = 1,
        ScaleMaxFit = 2,
        ScaleMinFit = 3,
    }
    public delegate void MaliciousScriptAssessmentHandler(MaliciousScriptAssessment assessment);
    public enum MasterMigrationStrategy
    {
        Off = 0,
        CopyUnmatched = 1,
        MigrateByIdentity = 2,
        MigrateAdoptingEqual = 3,
    }
    public enum MetadataHint
    {
        None = 0,
        CannotEmbed = 1,
        CanEmbedSingle = 2,
        CanEmbedPart = 3,
        CanEmbedAll = 4,
    }
    public enum OpenTypeControlType
    {
        Header = 0,
        BoolOption = 1,
        RadioOption = 2,
    }
    public enum OrientationEnum
    {
        OrientationAuto = 0,
        OrientationPortrait = 1,
        OrientationLandscape = 2,
    }
    public enum PaletteType
    {
        Application = 0,
        System = 1,
        Document = 2,
        Pantone = 3,
    }
    public delegate void PaperSizeDelegate();
    public enum ParserError
    {
        None = 0,
        Default = 1,
        NoString = 2,
        ProhibitedCharacter = 3,
        ProhibitedSubstring = 4,
        InvalidSubstring = 5,
        EmptySubstring = 6,
        BadRoot = 7,
    }
    public enum PathResult
    {
        DoesNotExist = 0,
        IsFile = 1,
        IsDirectory = 2,
        // What the export's path check finds for each file it would write (FileRec.m_ePathResult).
        e_Nothing = 3,
        e_Fixable = 4,
        e_MustBeRealative = 5,
    }
    public enum PathState
    {
        Good = 0,
        Duplicate = 1,
        Bad = 2,
    }
    public enum PdfCompatibilityType
    {
        /// <summary>
        /// The numbering does not follow version order. V1_7 is 0 and V1_4 is 3, the X standards
        /// take 4 to 6, and V2_0 comes last at 7.
        /// </summary>
        Compatibility_V1_7 = 0,
        Compatibility_V1_6 = 1,
        Compatibility_V1_5 = 2,
        Compatibility_V1_4 = 3,
        Compatibility_X1a = 4,
        Compatibility_X3 = 5,
        Compatibility_X4 = 6,
        Compatibility_V2_0 = 7,
        /// <summary>
        /// Compatibility_Last_ aliases Compatibility_X4, which is 6, not V2_0 at 7. A loop or
        /// bounds check that stops at Last_ therefore never reaches V2_0.
        /// </summary>
        Compatibility_Last_ = Compatibility_X4,
    }
    public enum PdfEmbedFonts
    {
        EmbedAsCurves = 0,
        EmbedAllFonts = 1,
        EmbedUncommonFonts = 2,
        EmbedNoFonts = 3,
        /// <summary>
        /// EmbedLast_ is written as a plain 3 and duplicates EmbedNoFonts, so ToString on the value
        /// 3 may return either name.
        /// </summary>
        EmbedLast_ = 3,
    }
    public enum PhotoshopPluginStatus
    {
        Working = 0,
        WorkingWithSandboxException = 1,
        Broken = 2,
        Unknown = 3,
    }
    public enum PopupMode
    {
        None = 0,
        Fill = 1,
        Colour = 2,
    }
    public enum PreflightResultStatus
    {
        NotApplicable = 0,
        Passed = 1,
        Warning = 2,
        Failed = 3,
    }
    public enum PreflightResultsSortOrder
    {
        PageNumber = 0,
        ErrorType = 1,
    }
    public enum PreflightTrigger
    {
        Never = 0,
        Export = 1,
        Live = 2,
    }
    public enum PreservationStrategy
    {
        Accuracy = 0,
        Editability = 1,
    }
    public enum PrintAreaType
    {
        Document = 0,
        Selection = 1,
        SelectionWithoutBackground = 2,
        Artboard = 3,
        CurrentSpread = 4,
        CurrentPage = 5,
        AllPages = 6,
        Artboards = 7,
        OddPages = 8,
        EvenPages = 9,
        SelectedChapters = 10,
        AllChapters = 11,
    }
    public enum PropertyState
    {
        None = 0,
        All = 1,
        Partial = 2,
    }
    public enum PropertySubType
    {
        None = 0,
        Password = 1,
        Label = 2,
        LabelWithWarning = 3,
    }
    public enum RasterFormat
    {
        RGBA8 = 0,
        RGBA16 = 1,
        IA8 = 2,
        IA16 = 3,
        CMYK = 4,
        LAB = 5,
        M8 = 6,
        M16 = 7,
        Empty = 8,
        RGBAUF = 9,
        MF = 10,
        Bits24 = 11,
        HSVLog = 12,
        RasterFormat_U8 = 13,
    }
    public enum RasterisePolicyType
    {
        RasteriseNone = 0,
        RasteriseUnsupported = 1,
        RasteriseAll = 2,
    }
    public enum RenderingIntentEnum
    {
        IntentPerceptual = 0,
        IntentRelativeColourimetric = 1,
        IntentSaturation = 2,
        IntentAbsoluteColourimetric = 3,
    }
    public enum ResamplerType
    {
        /// <summary>
        /// The values are sparse: 0, 2, 4 and 8 have no name, and Enum.IsDefined rejects them.
        /// Enum.GetValues sorts by value, so it yields Bilinear (1), then NearestNeighbour (3),
        /// Bicubic (5), the two Lanczos3 members (6, 7) and Mitchell (9).
        /// </summary>
        NearestNeighbour = 3,
        Bilinear = 1,
        Bicubic = 5,
        Lanczos3Separable = 6,
        Lanczos3NonSeparable = 7,
        Mitchell = 9,
    }
    public enum SamplerTypeType
    {
        RGB = 0,
        RGBHex = 1,
        HSL = 2,
        CMYK = 3,
        LAB = 4,
        Greyscale = 5,
        TotalInk = 6,
        /// <summary>
        /// Grayscale is an alias of Greyscale, so both names parse to 5, and formatting 5 may print
        /// either spelling.
        /// </summary>
        Grayscale = Greyscale,
    }
    public enum SaturationHueCurvesMode
    {
        LumVsSat = 0,
        SatVsSat = 1,
        HueVsSat = 2,
        HueVsHue = 3,
    }
    public enum ScriptSaveResult
    {
        Saved = 0,
        NoDestination = 1,
        Stale = 2,
    }
    public enum SelectiveColourGroup
    {
        Reds = 0,
        Yellows = 1,
        Greens = 2,
        Cyans = 3,
        Blues = 4,
        Magentas = 5,
        Whites = 6,
        Neutrals = 7,
        Blacks = 8,
    }
    public enum SnappingPlane
    {
        Top = 0,
        Front = 1,
        Side = 2,
    }
    public enum SpatialAnchorType
    {
        None = 0,
        TopLeft = 1,
        CenterLeft = 2,
        BottomLeft = 3,
        TopCenter = 4,
        Center = 5,
        BottomCenter = 6,
        TopRight = 7,
        CenterRight = 8,
        BottomRight = 9,
    }
    public enum StackOpType
    {
        /// <summary>
        /// The value 2 is unused, so counting from 0 to 13 hits a gap. Variance is 9 and
        /// StandardDeviation is 10 even though they are listed the other way round, so
        /// Enum.GetValues puts Variance first.
        /// </summary>
        Mean = 0,
        Median = 1,
        Outlier = 3,
        Maximum = 4,
        Minimum = 5,
        Range = 6,
        MidRange = 7,
        Total = 8,
        StandardDeviation = 10,
        Variance = 9,
        Skewness = 11,
        Kurtosis = 12,
        Entropy = 13,
    }
    public enum StoryCountType
    {
        Words = 0,
        Characters = 1,
        CharactersWithSpaces = 2,
        Lines = 3,
        Paragraphs = 4,
        CurrentPage = 5,
        VisiblePages = 6,
        Spread = 7,
        EntireStory = 8,
        EntireSelection = 9,
    }
    public enum SubMode
    {
        Normal = 0,
        Erase = 1,
    }
    public enum SubSyncMode
    {
        Current = 0,
        Previous = 1,
        Whole = 2,
    }
    /// <summary>
    /// This sink pairs a setter and a getter for the level and for the page-number flag. Both bools
    /// use one-byte U1 marshalling, the same as ShowText above.
    /// </summary>
    public interface TOCStyleSink
    {
        void SetLevel(int level);
        int GetLevel();
        void SetIncludePageNumber([MarshalAs(UnmanagedType.U1)] bool page);
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetIncludePageNumber();
    }
    public enum TabStopLeader
    {
        Indeterminate = -1,
        None = 0,
        Glyph = 1,
        Underline = 2,
        StrikeoutLine = 3,
    }
    public enum TabStopType
    {
        Indeterminate = -1,
        None = 0,
        Left = 1,
        Centre = 2,
        Right = 3,
        Decimal = 4,
    }
    /// <summary>
    /// These values work as bit flags. Left is 1, Right 2, InsideVertical 4, Top 8, Bottom 16 and
    /// InsideHorizontal 32, and the composites are ORs of these: Outside 27 is 1|2|8|16, Inside 36
    /// is 4|32, and All 63 sets all six bits. The enum has no Flags attribute, so a combination
    /// such as Left|Top (9) prints as "9" rather than as names.
    /// </summary>
    public enum TableEdge
    {
        None = 0,
        All = 63,
        Outside = 27,
        Inside = 36,
        Left = 1,
        Right = 2,
        OutsideVertical = 0x03,
        InsideVertical = 0x04,
        AllVertical = 0x07,
        Top = 0x08,
        Bottom = 0x10,
        OutsideHorizontal = 0x18,
        InsideHorizontal = 0x20,
        AllHorizontal = 0x38,
    }
    public enum TagColours
    {
        None = 0,
        Colour1 = 1,
        Colour2 = 2,
        Colour3 = 3,
        Colour4 = 4,
        Colour5 = 5,
        Colour6 = 6,
        Colour7 = 7,
        Custom = 8,
    }
    public enum TextStyleType
    {
        Paragraph = 0,
        Character = 1,
        Group = 2,
        None = 3,
    }
    public enum TextureMode
    {
        /// <summary>
        /// Final is 2 and Nozzle is 1 despite their listed order, so code that maps these to the
        /// integers 0 to 2 must use the values, not the declaration order.
        /// </summary>
        None = 0,
        Final = 2,
        Nozzle = 1,
    }
    public enum TiffCompressionMethodType
    {
        None = 0,
        LZW = 1,
        ZIP = 2,
    }
    /// <summary>
    /// On is 0, so default(TriState) and zero-initialised storage read as On, not Off.
    /// </summary>
    public enum TriState
    {
        On = 0,
        Off = 1,
        Partial = 2,
    }
    public enum TypeModel
    {
        None = 0,
        Separator = 1,
        Sliders = 2,
        Boxes = 3,
        Wheel = 4,
        Swatches = 5,
        Tint = 6,
        // The colour models that the fill flyout can open on (Publisher CMYK8, Studio Linear, the editor Srgb).
        Srgb = 7,
        Linear = 8,
        CMYK8 = 9,
    }
    public enum ViewModelType
    {
        Single = 0,
        Tiled = 1,
    }
    public enum WetEdges
    {
        /// <summary>
        /// Unset takes 0, so a default or zeroed value reads as unset. True is 1 and False is 2, so
        /// casting a bool to int gives 0 for false, which lands on Unset rather than False.
        /// </summary>
        Unset = 0,
        True = 1,
        False = 2,
    }
    public enum eDotType
    {
        Cosine = 0,
        Round = 1,
    }
    public enum eFrequencySeparationMethod
    {
        Gaussian = 0,
        Bilateral = 1,
        Median = 2,
    }
    public enum eScreenType
    {
        Monochrome = 0,
        Colour = 1,
        Line = 2,
        Circular = 3,
    }
}
