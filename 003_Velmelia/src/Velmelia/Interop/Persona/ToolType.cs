using System;

namespace Velmelia.Interop.Persona
{
	/// @ingroup Persona
	/// @brief The tools that can be selected in Persona.
	/// @details These tools will never be 'Persona' agnostic, i.e. a tool
	/// that may be compatible with different Personas will still have
	/// a uniquely identifiable tool type.
	public enum ToolType : Int32
	{
		/// <summary>
		/// None is -1, outside the range of real tool codes. Because Pan is 0, a default or
		/// uninitialised ToolType reads as Pan, not None.
		/// </summary>
		None = -1,

		Pan = 0,
		Select = 1,
		RasterCrop = 2,
		Node = 3,
		/// <summary>
		/// Kept so that code 4 still maps to a named member. Its value must not be reused by
		/// another tool.
		/// </summary>
		CurveWidth_DEPRECATED = 4,
		TransformFocalPoint = 5,
		ShapeNode = 6,
		ShapeRectangle = 7,
		ShapeEllipse = 8,
		ShapeRoundedRectangle = 9,
		ShapeTriangle = 10,
		ShapeDiamond = 11,
		ShapeTrapezoid = 12,
		ShapePolygon = 13,
		ShapeStar = 14,
		ShapeDoubleStar = 15,
		ShapePie = 16,
		ShapeDonut = 17,
		ShapeArrow = 18,
		ShapeCog = 19,
		ShapeCloud = 20,
		ShapeCalloutRoundRect = 21,
		ShapeCalloutEllipse = 22,
		ShapeCrescent = 23,
		ShapeSegment = 24,
		ShapeSquareStar = 25,
		ShapeRoundStar = 26,
		ShapeTear = 27,
		ShapeHeart = 28,
		/// <summary>
		/// The value is fixed at 152, not 29. It sits between ApplyImageEffect (151) and
		/// FieldBlurEffect (153), so the shape codes are not one contiguous range.
		/// </summary>
		ShapeSpiral = 152,
		/// <summary>
		/// ShapeCat takes 29, directly after ShapeHeart (28), because ShapeSpiral was given 152.
		/// </summary>
		ShapeCat = 29,
		Pencil = 30,
		Pen = 31,
		Place = 32,
		VectorFill = 33,
		VectorLineFill = 34,
		VectorTransparency = 35,
		RasterPaintBrush = 36,
		RasterPaintMixerBrush = 37,
		RasterColourReplacementBrush = 38,
		RasterCloneBrush = 39,
		RasterUndoBrush = 40,
		RasterPixel = 41,
		RasterEraseBrush = 42,
		RasterBackgroundEraseBrush = 43,
		RasterDodgeBrush = 44,
		RasterBurnBrush = 45,
		RasterSpongeBrush = 46,
		RasterSharpenBrush = 47,
		RasterSmudgeBrush = 48,
		RasterBlurBrush = 49,
		RasterMedianBrush = 50,
		RasterSelectionBrush = 51,
		RasterGradient = 52,
		TwirlEffect = 53,
		PerlinNoiseEffect = 54,
		NoiseEffect = 55,
		DiffuseEffect = 56,
		PerspectiveEffect = 57,
		DeformEffect = 58,
		PinchPunchEffect = 59,
		SphereEffect = 60,
		GaussianEffect = 61,
		LensBlurEffect = 62,
		CameraShakeBlurEffect = 63,
		VignetteEffect = 64,
		DiffuseGlowEffect = 65,
		HighPassEffect = 66,
		DenoiseEffect = 67,
		MotionBlurEffect = 68,
		EmbossEffect = 69,
		RadialBlurEffect = 70,
		ZoomBlurEffect = 71,
		MedianEffect = 72,
		BilateralEffect = 73,
		RippleEffect = 74,
		LensDistortionEffect = 75,
		LensCorrectionEffect = 76,
		BoxEffect = 77,
		MaximumEffect = 78,
		MinimumEffect = 79,
		PixelateEffect = 80,
		UnsharpMaskEffect = 81,
		ClarityEffect = 82,
		RedEyeRemoval = 83,
		DepthOfFieldEffect = 84,
		DefringeEffect = 85,
		MeshWarp = 86,
		DisplacementMapEffect = 87,
		MatteEffect = 88,
		FillEffect = 89,
		CustomBlurEffect = 90,
		ShearEffect = 91,
		LiquifyEffect = 92,
		LiquifyPushForward = 93,
		LiquifyPushLeft = 94,
		LiquifyTwirl = 95,
		LiquifyPinch = 96,
		LiquifyTurbulence = 97,
		LiquifyMeshClone = 98,
		LiquifyReconstruct = 99,
		LiquifyFreeze = 100,
		LiquifyThaw = 101,

		DevelopEffect = 102,
		DevelopView = 103,
		DevelopZoom = 104,
		DevelopRedEyeRemoval = 105,
		DevelopBlemishRemoval = 106,
		DevelopOverlayPaint = 107,
		DevelopOverlayErase = 108,
		DevelopOverlayGradient = 109,
		DevelopSampler = 110,
		DevelopCrop = 111,

		Patch = 112,
		BlemishRemoval = 113,
		RasterHealingBrush = 114,
		RasterInpaintingBrush = 115,
		ContentAwareResize = 116,
		SelectSampledColour = 117,
		GrowShrinkSelection = 118,
		RefineSelection = 119,
		FeatherSelection = 120,
		SmoothSelection = 121,

		ArtText = 122,
		FrameText = 123,

		/// <summary>
		/// No member has code 124; values jump from FrameText (123) to 125.
		/// </summary>
		Contour = 125,	// Brush Tool Contour

		VectorPlaceImage = 126,

		RectangularMarquee = 127,
		EllipticalMarquee = 128,
		RowMarquee = 129,
		ColumnMarquee = 130,
		FreeHandSelection = 131,
		RasterFloodFill = 132,
		RasterFloodErase = 133,
		RasterFloodSelect = 134,
		BlackAndWhite = 135,
		WhiteBalance = 136,
		OuterShadowOffset = 137,
		InnerShadowOffset = 138,
		HueRangeLiveMaskPicker = 139,
		Zoom = 140,
		VectorBrush = 141,
		/// <summary>
		/// Code 142 stays bound to this name. VectorEraseBrush is a separate code (292), so the two
		/// values do not alias each other.
		/// </summary>
		VectorEraseBrush_DEPRECATED = 142,
		SelectExportable = 143,
		SliceCreation = 144,
		VectorCrop = 145,
		ColourPicker = 146,
		FocusDepth = 147,
		Corner = 148,
		FrequencySeparationEffect = 149,
		MirrorEffect = 150,
		ApplyImageEffect = 151,
		// SHAPE At 152
		FieldBlurEffect = 153,
		LiquifyHand = 154,
		LiquifyZoom = 155,
		FFTDenoiseEffect = 156,
		FadeRewindEffect = 157,
		MacroEffect = 158,
		DevelopWhiteBalance = 159,
		RemoveVignetteEffect = 160,
		LightingEffect = 161,
		AffineEffect = 162,
		Curves = 163,
		ZMapBlurEffect = 164,
		ShadowsHighlightsEffect = 165,
		OutlineSelection = 166,
		HazeRemovalEffect = 167,

		Artboard = 168,

		PanoramaEffect = 169,
		PanoramaHand = 170,
		PanoramaZoom = 171,
		PanoramaAlign = 172,
		PanoramaLabelBrush = 173,
		PanoramaUnlabelBrush = 174,
		PanoramaCrop = 175,

		Exposure = 176,
		Recolour = 177,
		HSLShift = 178,
		Vibrance = 179,
		BrightnessContrast = 180,
		SplitToning = 181,
		ColourBalance = 182,
		Posterise = 183,
		Threshold = 184,

		ConvertDocument = 185,

		EquirectangularProjection = 186,

		CanvasRotation = 187,

		Levels = 188,
		ToneMapEffect = 189,
		PerspectiveProjection = 190,
		ToneMapView = 191,
		ToneMapZoom = 192,
		ToneMapOverlayPaint = 193,
		ToneMapOverlayErase = 194,
		ToneMapOverlayGradient = 195,
		HalftoneEffect = 196,
		DustAndScratchEffect = 197,
		LiquifyPunch = 198,
		EquationsEffect = 199,
		OCIO = 200,
		LUT = 201,
		TextFlow = 202,
		ProceduralTexture = 203,
		SelectiveColour = 204,
		LensFilter = 205,
		ChannelMixer = 206,
		Invert = 207,
		Properties = 208,

		ShadowsHighlightsAdjustment = 209,

		GradientMap = 210,
		SoftProof = 211,
		GaussianBlurFilterEffect = 212,
		OuterGlowFilterEffect = 213,
		InnerGlowFilterEffect = 214,
		OuterShadowFilterEffect = 215,
		InnerShadowFilterEffect = 216,
		OutlineFilterEffect = 217,
		PhongBevelFilterEffect = 218,
		BevelEmbossFilterEffect = 219,
		ColourOverlayFilterEffect = 220,
		GradientOverlayFilterEffect = 221,
		Alignment = 222,
		Resize = 223,
		Guides = 224,
		ReduceNoiseEffect = 225,
		PictureFrameRectangle = 226,
		PictureFrameEllipse = 227,
		VoronoiEffect = 228,
		
		TableText = 229,
		Grid = 230,
		NewShadowsHighlightsEffect = 231,
		NewClarityEffect = 232,
		NoiseReductionEffect = 233,
		Transform = 234,
		Bleed = 235,
		BaselineGrid = 236,

		Spelling = 237,

		Layout = 238,
		DataMerge = 239,

		TechnicalSelect = 240,

		TechnicalMove = 241,

		TechnicalRotate = 242,

		TechnicalScale = 243,

		AstroStackEffect = 244,
		AstroStackHand = 245,
		AstroStackZoom = 246,
		AstroStackCrop = 247,

		AstroRemoveBackgroundEffect = 248,
		AstroStackBadPixelMap = 249,
		DevelopFITSEffect = 250,

		Measure = 251,
		Area = 252,
		Knife = 253,
		ShapeBuilder = 254,

		FormatDropper = 255,

		Normals = 256,
		DeformNode = 257,

		VectorFloodFill = 258,

		StrokeWidth = 259,

		TechnicalLine = 260,
		TechnicalPolyLine = 261,
		TechnicalTwoPointRectangle = 262,
		TechnicalThreePointRectangle = 263,
		TechnicalRadialCircle = 264,
		TechnicalTwoPointCircle = 265,
		TechnicalThreePointCircle = 266,
		TechnicalEllipse = 267,
		TechnicalPolygon = 268,
		TechnicalPolygonSide = 269,
		TechnicalMeasure = 270,

		ShapeQRCode = 271,

		ObjectSelection = 272,

		SelectSampledDepth = 273,

		PortraitBlur = 274,

		SuperResolveDocument = 275,

		RasterAdjustmentBrush = 276,
		RasterFilterBrush = 277,

		ToneCompressionAdjustment = 278,
		ToneStretchAdjustment = 279,

		MultiBandSharpenEffect = 280,
		ColouriseEffect = 281,
		GenerativeRasteriseEffect = 282,
		GlitchEffect = 283,
		BloomEffect = 284,
		VectoriseEffect = 285,

		PortraitLightingEffect = 286,

		GenerativeExpand = 287,

		SuperResolveEffect = 288,
		GenerativeInpaintingTool     = 289,
		RasterToneBrush              = 290,
		VectorBlobBrush              = 291,
		VectorEraseBrush             = 292,
		TextureEffect                = 293,
		DevelopObjectSelection       = 294,
		AstroStretchEffect           = 295,
		AstroStructureEffect         = 296,
		AstroStarSeparationEffect	 = 297,
		
		Blend = 298,

		DevelopHSLEffect = 299,
		/// <summary>
		/// From here on, values are implicit, each one more than the previous. That gives
		/// SaturationHueCurvesAdjustment = 300 up to PuppetWarpEffect = 309. Inserting or
		/// reordering a member in this run changes the code of every member after it.
		/// </summary>
		SaturationHueCurvesAdjustment,

		WaveletDenoiseEffect,
		
		ModelTool,
		MaskTool,

		DeblurEffect,

        SDRToHDREffect,
		MLDenoiseEffect,
		GenerativeUpscaleEffect,
		MixedIlluminantEffect,
		PuppetWarpEffect,
		/// <summary>
		/// Max is implicitly 310, one above the highest tool code. It is not the number of tools,
		/// since 124 is unused and None is -1. New members must be added before it so it stays
		/// above them.
		/// </summary>
		Max
	}
}
