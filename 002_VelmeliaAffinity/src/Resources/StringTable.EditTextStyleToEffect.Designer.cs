namespace Velmelia.Affinity.Resources;


public partial class StringTable
{
    public static string EditTextStyleDialog_DefaultTabStops
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_DefaultTabStops", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_Denominator
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_Denominator", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_Desired
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_Desired", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_DiscretionaryLigatures
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_DiscretionaryLigatures", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_FigurePosition
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_FigurePosition", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_FigureStyle
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_FigureStyle", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_FigureWidth
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_FigureWidth", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_FinalForms
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_FinalForms", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_FirstLineIndent
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_FirstLineIndent", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_FlowOptions
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_FlowOptions", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_FontFamily
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_FontFamily", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_FontSize
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_FontSize", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_FontTraits
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_FontTraits", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_FontVariationsTooltip
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_FontVariationsTooltip", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_FontWeight
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_FontWeight", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_FontWidth
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_FontWidth", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_Fraction
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_Fraction", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_General
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_General", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_Group
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_Group", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_Highlight
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_Highlight", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_HistoricalForms
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_HistoricalForms", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_HistoricalLigatures
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_HistoricalLigatures", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_HorizontalScale
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_HorizontalScale", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_Hyphenation
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_Hyphenation", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_InitialForms
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_InitialForms", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_IsolatedForms
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_IsolatedForms", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_Italic
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_Italic", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_Kerning
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_Kerning", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_KeyboardShortcut
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_KeyboardShortcut", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_LastLineOutdent
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_LastLineOutdent", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_LeaderHeader
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_LeaderHeader", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_Leading
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_Leading", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_LeadingOverride
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_LeadingOverride", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_Left
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_Left", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_LeftIndent
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_LeftIndent", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_LetterSpacing
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_LetterSpacing", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_Ligatures
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_Ligatures", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_Lining
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_Lining", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_MathematicalGreek
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_MathematicalGreek", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_Maximum
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_Maximum", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_MedialForms
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_MedialForms", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_Minimum
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_Minimum", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_NextLevel
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_NextLevel", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_NextStyle
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_NextStyle", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_NoChangeNoBrackets
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_NoChangeNoBrackets", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_Normal
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_Normal", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_NoTabstops
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_NoTabstops", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_Numerator
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_Numerator", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_OldStyle
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_OldStyle", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_OpticalAlignment
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_OpticalAlignment", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_Ordinal
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_Ordinal", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_Ornaments
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_Ornaments", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_Outline
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_Outline", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_Paragraph
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_Paragraph", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_ParagraphBulletsAndNumbering
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_ParagraphBulletsAndNumbering", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_ParagraphJustification
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_ParagraphJustification", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_ParagraphSpacing
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_ParagraphSpacing", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_ParagraphTabStops
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_ParagraphTabStops", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_PetiteCaps
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_PetiteCaps", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_PositionHeader
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_PositionHeader", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_Proportional
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_Proportional", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_Randomise
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_Randomise", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_ResetFormatting
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_ResetFormatting", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_Right
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_Right", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_RightIndent
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_RightIndent", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_ScientificInferiors
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_ScientificInferiors", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_Shear
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_Shear", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_ShowInBothPanels
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_ShowInBothPanels", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_SlashedZero
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_SlashedZero", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_SmallCaps
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_SmallCaps", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_SpaceAfter
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_SpaceAfter", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_SpaceBefore
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_SpaceBefore", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_Spelling
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_Spelling", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_StandardLigatures
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_StandardLigatures", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_Strikethrough
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_Strikethrough", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_StyleName
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_StyleName", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_StyleSettings
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_StyleSettings", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_StylisticAlternates
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_StylisticAlternates", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_StylisticSets
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_StylisticSets", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_Subscript
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_Subscript", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_Superscript
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_Superscript", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_SuperSubscript
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_SuperSubscript", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_Swash
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_Swash", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_Tabular
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_Tabular", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_TextFill
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_TextFill", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_Title
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_Title", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_Titling
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_Titling", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_Tracking
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_Tracking", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_Type
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_Type", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_TypographyAlternates
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_TypographyAlternates", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_TypographyCapitals
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_TypographyCapitals", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_TypographyFigures
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_TypographyFigures", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_TypographyVariants
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_TypographyVariants", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_Underline
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_Underline", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_Unicase
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_Unicase", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_VerticalScale
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_VerticalScale", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_WordPositionForms
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_WordPositionForms", resourceCulture);
        }
    }
    
    public static string EditTextStyleDialog_WordSpacing
    {
        get
        {
            return ResourceManager.GetString("EditTextStyleDialog_WordSpacing", resourceCulture);
        }
    }
    
    public static string Effect_3D
    {
        get
        {
            return ResourceManager.GetString("Effect_3D", resourceCulture);
        }
    }
    
    public static string Effect_Add
    {
        get
        {
            return ResourceManager.GetString("Effect_Add", resourceCulture);
        }
    }
    
    public static string Effect_AlsoRemoveComplementaryHue
    {
        get
        {
            return ResourceManager.GetString("Effect_AlsoRemoveComplementaryHue", resourceCulture);
        }
    }
    
    public static string Effect_Alternatively
    {
        get
        {
            return ResourceManager.GetString("Effect_Alternatively", resourceCulture);
        }
    }
    
    public static string Effect_Ambient
    {
        get
        {
            return ResourceManager.GetString("Effect_Ambient", resourceCulture);
        }
    }
    
    public static string Effect_AmbientColour
    {
        get
        {
            return ResourceManager.GetString("Effect_AmbientColour", resourceCulture);
        }
    }
    
    public static string Effect_Amount
    {
        get
        {
            return ResourceManager.GetString("Effect_Amount", resourceCulture);
        }
    }
    
    public static string Effect_Angle
    {
        get
        {
            return ResourceManager.GetString("Effect_Angle", resourceCulture);
        }
    }
    
    public static string Effect_AngularUnits
    {
        get
        {
            return ResourceManager.GetString("Effect_AngularUnits", resourceCulture);
        }
    }
    
    public static string Effect_ApplyImageOpacity
    {
        get
        {
            return ResourceManager.GetString("Effect_ApplyImageOpacity", resourceCulture);
        }
    }
    
    public static string Effect_Azimuth
    {
        get
        {
            return ResourceManager.GetString("Effect_Azimuth", resourceCulture);
        }
    }
    
    public static string Effect_BevelEmboss
    {
        get
        {
            return ResourceManager.GetString("Effect_BevelEmboss", resourceCulture);
        }
    }
    
    public static string Effect_BladeCurvature
    {
        get
        {
            return ResourceManager.GetString("Effect_BladeCurvature", resourceCulture);
        }
    }
    
    public static string Effect_BlendMode
    {
        get
        {
            return ResourceManager.GetString("Effect_BlendMode", resourceCulture);
        }
    }
    
    public static string Effect_BloomColour
    {
        get
        {
            return ResourceManager.GetString("Effect_BloomColour", resourceCulture);
        }
    }
    
    public static string Effect_BloomFactor
    {
        get
        {
            return ResourceManager.GetString("Effect_BloomFactor", resourceCulture);
        }
    }
    
    public static string Effect_BloomThreshold
    {
        get
        {
            return ResourceManager.GetString("Effect_BloomThreshold", resourceCulture);
        }
    }
    
    public static string Effect_BlueLabel
    {
        get
        {
            return ResourceManager.GetString("Effect_BlueLabel", resourceCulture);
        }
    }
    
    public static string Effect_BlurSmoothness
    {
        get
        {
            return ResourceManager.GetString("Effect_BlurSmoothness", resourceCulture);
        }
    }
    
    public static string Effect_Camera
    {
        get
        {
            return ResourceManager.GetString("Effect_Camera", resourceCulture);
        }
    }
    
    public static string Effect_Cartesian
    {
        get
        {
            return ResourceManager.GetString("Effect_Cartesian", resourceCulture);
        }
    }
    
    public static string Effect_CastShadows
    {
        get
        {
            return ResourceManager.GetString("Effect_CastShadows", resourceCulture);
        }
    }
    
    public static string Effect_CellSize
    {
        get
        {
            return ResourceManager.GetString("Effect_CellSize", resourceCulture);
        }
    }
    
    public static string Effect_ChannelTolerance
    {
        get
        {
            return ResourceManager.GetString("Effect_ChannelTolerance", resourceCulture);
        }
    }
    
    public static string Effect_Chroma
    {
        get
        {
            return ResourceManager.GetString("Effect_Chroma", resourceCulture);
        }
    }
    
    public static string Effect_Circular
    {
        get
        {
            return ResourceManager.GetString("Effect_Circular", resourceCulture);
        }
    }
    
    public static string Effect_Clarity
    {
        get
        {
            return ResourceManager.GetString("Effect_Clarity", resourceCulture);
        }
    }
    
    public static string Effect_ClearBumpMap
    {
        get
        {
            return ResourceManager.GetString("Effect_ClearBumpMap", resourceCulture);
        }
    }
    
    public static string Effect_Colour
    {
        get
        {
            return ResourceManager.GetString("Effect_Colour", resourceCulture);
        }
    }
    
    public static string Effect_ColourDenoise
    {
        get
        {
            return ResourceManager.GetString("Effect_ColourDenoise", resourceCulture);
        }
    }
    
    public static string Effect_ColourOverlay
    {
        get
        {
            return ResourceManager.GetString("Effect_ColourOverlay", resourceCulture);
        }
    }
    
    public static string Effect_Contrast
    {
        get
        {
            return ResourceManager.GetString("Effect_Contrast", resourceCulture);
        }
    }
    
    public static string Effect_Contribution
    {
        get
        {
            return ResourceManager.GetString("Effect_Contribution", resourceCulture);
        }
    }
    
    public static string Effect_CoordinateSystem
    {
        get
        {
            return ResourceManager.GetString("Effect_CoordinateSystem", resourceCulture);
        }
    }
    
    public static string Effect_Copy
    {
        get
        {
            return ResourceManager.GetString("Effect_Copy", resourceCulture);
        }
    }
    
    public static string Effect_Cosine
    {
        get
        {
            return ResourceManager.GetString("Effect_Cosine", resourceCulture);
        }
    }
    
    public static string Effect_Degrees
    {
        get
        {
            return ResourceManager.GetString("Effect_Degrees", resourceCulture);
        }
    }
    
    public static string Effect_Detail
    {
        get
        {
            return ResourceManager.GetString("Effect_Detail", resourceCulture);
        }
    }
    
    public static string Effect_Diffuse
    {
        get
        {
            return ResourceManager.GetString("Effect_Diffuse", resourceCulture);
        }
    }
    
    public static string Effect_Direction
    {
        get
        {
            return ResourceManager.GetString("Effect_Direction", resourceCulture);
        }
    }
    
    public static string Effect_Directional
    {
        get
        {
            return ResourceManager.GetString("Effect_Directional", resourceCulture);
        }
    }
    
    public static string Effect_DisplacementMap_LoadMethod
    {
        get
        {
            return ResourceManager.GetString("Effect_DisplacementMap_LoadMethod", resourceCulture);
        }
    }
    
    public static string Effect_DisplacementMap_Method_RGOffset
    {
        get
        {
            return ResourceManager.GetString("Effect_DisplacementMap_Method_RGOffset", resourceCulture);
        }
    }
    
    public static string Effect_DisplacementMap_Method_Sobel
    {
        get
        {
            return ResourceManager.GetString("Effect_DisplacementMap_Method_Sobel", resourceCulture);
        }
    }
    
    public static string Effect_Distance
    {
        get
        {
            return ResourceManager.GetString("Effect_Distance", resourceCulture);
        }
    }
    
    public static string Effect_Distortion
    {
        get
        {
            return ResourceManager.GetString("Effect_Distortion", resourceCulture);
        }
    }
    
    public static string Effect_Divisor
    {
        get
        {
            return ResourceManager.GetString("Effect_Divisor", resourceCulture);
        }
    }
    
    public static string Effect_Dot
    {
        get
        {
            return ResourceManager.GetString("Effect_Dot", resourceCulture);
        }
    }
    
    public static string Effect_DotType
    {
        get
        {
            return ResourceManager.GetString("Effect_DotType", resourceCulture);
        }
    }
    
    public static string Effect_DragAnyLayerOntoThisPanel
    {
        get
        {
            return ResourceManager.GetString("Effect_DragAnyLayerOntoThisPanel", resourceCulture);
        }
    }
    
    public static string Effect_EdgeBrightnessThreshold
    {
        get
        {
            return ResourceManager.GetString("Effect_EdgeBrightnessThreshold", resourceCulture);
        }
    }
    
    public static string Effect_Elevation
    {
        get
        {
            return ResourceManager.GetString("Effect_Elevation", resourceCulture);
        }
    }
    
    public static string Effect_Elliptical
    {
        get
        {
            return ResourceManager.GetString("Effect_Elliptical", resourceCulture);
        }
    }
    
    public static string Effect_EquationColourSpace
    {
        get
        {
            return ResourceManager.GetString("Effect_EquationColourSpace", resourceCulture);
        }
    }
    
    public static string Effect_Equations
    {
        get
        {
            return ResourceManager.GetString("Effect_Equations", resourceCulture);
        }
    }
    
    public static string Effect_Exposure
    {
        get
        {
            return ResourceManager.GetString("Effect_Exposure", resourceCulture);
        }
    }
    
    public static string Effect_ExposureCorrection
    {
        get
        {
            return ResourceManager.GetString("Effect_ExposureCorrection", resourceCulture);
        }
    }
    
    public static string Effect_ExtendMode
    {
        get
        {
            return ResourceManager.GetString("Effect_ExtendMode", resourceCulture);
        }
    }
    
    public static string Effect_Extreme
    {
        get
        {
            return ResourceManager.GetString("Effect_Extreme", resourceCulture);
        }
    }
    
    public static string Effect_Factor
    {
        get
        {
            return ResourceManager.GetString("Effect_Factor", resourceCulture);
        }
    }
    
    public static string Effect_Fade
    {
        get
        {
            return ResourceManager.GetString("Effect_Fade", resourceCulture);
        }
    }
    
    public static string Effect_Far
    {
        get
        {
            return ResourceManager.GetString("Effect_Far", resourceCulture);
        }
    }
    
    public static string Effect_Feather
    {
        get
        {
            return ResourceManager.GetString("Effect_Feather", resourceCulture);
        }
    }
    
    public static string Effect_FFTOpacity
    {
        get
        {
            return ResourceManager.GetString("Effect_FFTOpacity", resourceCulture);
        }
    }
    
    public static string Effect_Flow
    {
        get
        {
            return ResourceManager.GetString("Effect_Flow", resourceCulture);
        }
    }
    
    public static string Effect_FocalDistance
    {
        get
        {
            return ResourceManager.GetString("Effect_FocalDistance", resourceCulture);
        }
    }
    
    public static string Effect_FocalLength
    {
        get
        {
            return ResourceManager.GetString("Effect_FocalLength", resourceCulture);
        }
    }
    
    public static string Effect_FringeColour
    {
        get
        {
            return ResourceManager.GetString("Effect_FringeColour", resourceCulture);
        }
    }
    
    public static string Effect_Full
    {
        get
        {
            return ResourceManager.GetString("Effect_Full", resourceCulture);
        }
    }
    
    public static string Effect_Gaussian
    {
        get
        {
            return ResourceManager.GetString("Effect_Gaussian", resourceCulture);
        }
    }
    
    public static string Effect_GaussianBlur
    {
        get
        {
            return ResourceManager.GetString("Effect_GaussianBlur", resourceCulture);
        }
    }
    
    public static string Effect_GeneratePreview
    {
        get
        {
            return ResourceManager.GetString("Effect_GeneratePreview", resourceCulture);
        }
    }
    
    public static string Effect_GlobalRadius
    {
        get
        {
            return ResourceManager.GetString("Effect_GlobalRadius", resourceCulture);
        }
    }
    
    public static string Effect_GradientOverlay
    {
        get
        {
            return ResourceManager.GetString("Effect_GradientOverlay", resourceCulture);
        }
    }
    
    public static string Effect_GreenLabel
    {
        get
        {
            return ResourceManager.GetString("Effect_GreenLabel", resourceCulture);
        }
    }
    
    public static string Effect_GreyComponentReplacement
    {
        get
        {
            return ResourceManager.GetString("Effect_GreyComponentReplacement", resourceCulture);
        }
    }
    
    public static string Effect_GreyLabel
    {
        get
        {
            return ResourceManager.GetString("Effect_GreyLabel", resourceCulture);
        }
    }
    
    public static string Effect_Half
    {
        get
        {
            return ResourceManager.GetString("Effect_Half", resourceCulture);
        }
    }
    
    public static string Effect_Hardness
    {
        get
        {
            return ResourceManager.GetString("Effect_Hardness", resourceCulture);
        }
    }
    
    public static string Effect_HighlightsRadius
    {
        get
        {
            return ResourceManager.GetString("Effect_HighlightsRadius", resourceCulture);
        }
    }
    
    public static string Effect_HighlightsRange
    {
        get
        {
            return ResourceManager.GetString("Effect_HighlightsRange", resourceCulture);
        }
    }
    
    public static string Effect_HighlightsStrength
    {
        get
        {
            return ResourceManager.GetString("Effect_HighlightsStrength", resourceCulture);
        }
    }
    
    public static string Effect_InitialDownsample
    {
        get
        {
            return ResourceManager.GetString("Effect_InitialDownsample", resourceCulture);
        }
    }
    
    public static string Effect_InnerCone
    {
        get
        {
            return ResourceManager.GetString("Effect_InnerCone", resourceCulture);
        }
    }
    
    public static string Effect_InnerGlow
    {
        get
        {
            return ResourceManager.GetString("Effect_InnerGlow", resourceCulture);
        }
    }
    
    public static string Effect_InnerShadow
    {
        get
        {
            return ResourceManager.GetString("Effect_InnerShadow", resourceCulture);
        }
    }
    
    public static string Effect_Input
    {
        get
        {
            return ResourceManager.GetString("Effect_Input", resourceCulture);
        }
    }
    
    public static string Effect_Intensity
    {
        get
        {
            return ResourceManager.GetString("Effect_Intensity", resourceCulture);
        }
    }
    
    public static string Effect_Lens
    {
        get
        {
            return ResourceManager.GetString("Effect_Lens", resourceCulture);
        }
    }
    
    public static string Effect_Light
    {
        get
        {
            return ResourceManager.GetString("Effect_Light", resourceCulture);
        }
    }
    
    public static string Effect_Line
    {
        get
        {
            return ResourceManager.GetString("Effect_Line", resourceCulture);
        }
    }
    
    public static string Effect_LinearConstraints
    {
        get
        {
            return ResourceManager.GetString("Effect_LinearConstraints", resourceCulture);
        }
    }
    
    public static string Effect_LineWidth
    {
        get
        {
            return ResourceManager.GetString("Effect_LineWidth", resourceCulture);
        }
    }
    
    public static string Effect_LoadBumpMap
    {
        get
        {
            return ResourceManager.GetString("Effect_LoadBumpMap", resourceCulture);
        }
    }
    
    public static string Effect_LoadMapFromFile
    {
        get
        {
            return ResourceManager.GetString("Effect_LoadMapFromFile", resourceCulture);
        }
    }
    
    public static string Effect_LoadMapFromLayersBeneath
    {
        get
        {
            return ResourceManager.GetString("Effect_LoadMapFromLayersBeneath", resourceCulture);
        }
    }
    
    public static string Effect_LoadSourceFromFile
    {
        get
        {
            return ResourceManager.GetString("Effect_LoadSourceFromFile", resourceCulture);
        }
    }
    
    public static string Effect_Luma
    {
        get
        {
            return ResourceManager.GetString("Effect_Luma", resourceCulture);
        }
    }
    
    public static string Effect_LuminanceDenoise
    {
        get
        {
            return ResourceManager.GetString("Effect_LuminanceDenoise", resourceCulture);
        }
    }
    
    public static string Effect_Master
    {
        get
        {
            return ResourceManager.GetString("Effect_Master", resourceCulture);
        }
    }
    
    public static string Effect_Method
    {
        get
        {
            return ResourceManager.GetString("Effect_Method", resourceCulture);
        }
    }
    
    public static string Effect_Mirror
    {
        get
        {
            return ResourceManager.GetString("Effect_Mirror", resourceCulture);
        }
    }
    
    public static string Effect_Mode
    {
        get
        {
            return ResourceManager.GetString("Effect_Mode", resourceCulture);
        }
    }
    
    public static string Effect_Monochromatic
    {
        get
        {
            return ResourceManager.GetString("Effect_Monochromatic", resourceCulture);
        }
    }
    
    public static string Effect_Monochrome
    {
        get
        {
            return ResourceManager.GetString("Effect_Monochrome", resourceCulture);
        }
    }
    
    public static string Effect_More
    {
        get
        {
            return ResourceManager.GetString("Effect_More", resourceCulture);
        }
    }
    
    public static string Effect_Near
    {
        get
        {
            return ResourceManager.GetString("Effect_Near", resourceCulture);
        }
    }
    
    public static string Effect_No
    {
        get
        {
            return ResourceManager.GetString("Effect_No", resourceCulture);
        }
    }
}
