namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	///     C# represenation of the ColourBalanceGroup enum
	/// </summary>
	public enum ColourBalanceGroup
	{
		Shadows,
		Midtones,
		Highlights,
		Invalid,
	}

	/// <summary>
	///     C# represenation of the ColourChangedType enum
	/// </summary>
	public enum ColourChangedType
	{
		Colour,
		Noise,
		Alpha,
		Tint,
		Intensity,
	}

	/// <summary>
	///     C# represenation of the ColourContext enum
	/// </summary>
	public enum ColourContext
	{
		None,
		/// <summary>
		/// Primary is 2 and Secondary is 1, so declaration order does not match numeric order;
		/// values cross the native bridge as numbers and must not be renumbered.
		/// </summary>
		Primary  = 2,
		Secondary = 1,
	}

	/// <summary>
	///     C# represenation of the ColourDepth enum
	/// </summary>
	public enum ColourDepth
	{
		EightBit,
		SixteenBit,
		Percentage,
	}

	/// <summary>
	///     C# represenation of the ColourGeometry enum
	/// </summary>
	public enum ColourGeometry
	{
		Triangle,
		Square,
	}

	/// <summary>
	///     C# represenation of the ColourSpace enum
	/// </summary>
	public enum ColourSpace
	{
		/// <summary>
		/// None is -1 so that Registration can take 0; code that treats values below zero as no
		/// colour space depends on this.
		/// </summary>
		None = -1,
		Registration = 0,
		RGB = 1,
		RGBHex = 2,
		HSL = 3,
		LAB = 4,
		CMYK = 5,
		Greyscale = 6,
		Device = 7,
		StandardThreeColour = 8,
		StandardFourColour = 9,
		StandardColorimetric = 10,
		/// <summary>
		/// Max equals the count of real spaces from Registration to StandardColorimetric, so it can
		/// bound a loop or size an array; new members go before it and Max moves up.
		/// </summary>
		Max = 11,
	}

	/// <summary>
	///     C# represenation of the ColourSpaceEnum enum
	/// </summary>
	public enum ColourSpaceEnum
	{
		Unknown,
		Gray,
		RGB,
		CMYK,
		LAB,
	}

	/// <summary>
	///     C# represenation of the ColourSpaces enum
	/// </summary>
	public enum ColourSpaces
	{
		RGBA8,
		RGBA16,
		IA8,
		IA16,
		CMYK8,
		LAB16,
	}

	/// <summary>
	///     C# represenation of the CompoundOpType enum
	/// </summary>
	public enum CompoundOpType
	{
		Union,
		Intersect,
		Subtract,
		Xor,
	}

	/// <summary>
	///     C# represenation of the ConstantType enum
	/// </summary>
	public enum ConstantType
	{
		CUI,
		HCUI,
		Z,
		R,
		Angle,
		Direction,
	}

	/// <summary>
	///     C# represenation of the ConstraintStatus enum
	/// </summary>
	public enum ConstraintStatus
	{
		Off,
		Implied,
		On,
	}

	/// <summary>
	///     C# represenation of the ConstraintTypeEnum enum
	/// </summary>
	public enum ConstraintTypeEnum
	{
		/// <summary>
		/// NotSizable is 0, so it is the empty set rather than a bit; testing it with a bitwise AND
		/// always gives zero.
		/// </summary>
		NotSizable = 0,
		/// <summary>
		/// Members from here on are single bits and are meant to be combined with OR.
		/// </summary>
		FixedMinX = 1,
		ScaleWidth = 2,
		FixedMaxX = 4,
		FixedMinY = 8,
		ScaleHeight = 16,
		FixedMaxY = 32,
		FixedAspectMin = 64,
		FixedAspectMax = 128,
		ForceAspectMin = 256,
		ForceAspectMax = 512,
		StretchToFit = 1024,
		NoScale = 2048,
		/// <summary>
		/// Default is 18, which is ScaleWidth (2) plus ScaleHeight (16).
		/// </summary>
		Default = 18,
	}

	/// <summary>
	///     C# represenation of the ContentExplorerSyncState enum
	/// </summary>
	public enum ContentExplorerSyncState
	{
		Unknown,
		Offline,
		Syncing,
		SyncFailing,
		Resyncing,
		ResyncComplete,
		ResyncFailed,
	}

	/// <summary>
	///     C# represenation of the ContentType enum
	/// </summary>
	public enum ContentType
	{
		Main,
		Frame,
		Cell,
		/// <summary>
		/// end is 4 while Cell is 2, so value 3 is unnamed; a loop up to end will meet a value with
		/// no member.
		/// </summary>
		end = 4,
	}

	/// <summary>
	///     C# represenation of the ContextType enum
	/// </summary>
	public enum ContextType
	{
		Fill,
		Noise,
		Alpha,
		Tint,
	}

	/// <summary>
	///     C# represenation of the CornerStrategy enum
	/// </summary>
	public enum CornerStrategy
	{
		Fold    = 1,
		Overlap = 2,
		/// <summary>
		/// Pull is 0 and so is the default for an uninitialised field, even though it is declared
		/// last.
		/// </summary>
		Pull    = 0,
	}

	/// <summary>
	///     C# represenation of the CurvesSaturationMode enum
	/// </summary>
	public enum CurvesSaturationMode
	{
		LumVsSat,
		SatVsSat,
		HueVsSat,
	}

	/// <summary>
	///     C# represenation of the DetailRefinementMethod enum
	/// </summary>
	public enum DetailRefinementMethod
	{
		USM,
		HP,
		MB,
	}

	/// <summary>
	///     C# represenation of the EPubCoverPageType enum
	/// </summary>
	public enum EPubCoverPageType
	{
		None,
		RasteriseFirst,
		Image,
	}

	/// <summary>
	///     C# represenation of the EditMode enum
	/// </summary>
	public enum EditMode
	{
		Selection,
		Document,
	}

	/// <summary>
	///     C# represenation of the ExportAreaType enum
	/// </summary>
	public enum ExportAreaType
	{
		AllSpreads,
		CurrentSpread,
		AllPages,
		CurrentPage,
		Selection,
		SelectionWithoutBackground,
		AllChapters,
		AllChaptersAsPages,
		SelectedChapters,
		SelectedChaptersAsPages,
		Artboards,
	}

	/// <summary>
	///     C# represenation of the ExportPaletteType enum
	/// </summary>
	public enum ExportPaletteType
	{
		Palette_User,
		Palette_Web,
		Palette_Windows,
		Palette_Mac,
		Palette_BlackWhite,
		Palette_Grayscale,
		Palette_Automatic,
	}

	/// <summary>
	///     C# represenation of the ExportStatusType enum
	/// </summary>
	public enum ExportStatusType
	{
		None,
		Parent,
		Child,
	}

	/// <summary>
	///     C# represenation of the ExportTimelapseSizeType enum
	/// </summary>
	public enum ExportTimelapseSizeType
	{
		Document,
		HD,
		UHD,
	}

	/// <summary>
	///     C# represenation of the ExportableFormatType enum
	/// </summary>
	public enum ExportableFormatType
	{
		/// <summary>
		/// None is -1, which puts JPEG at 0 and the rest in order up to PSD at 7.
		/// </summary>
		None = -1,
		JPEG,
		PNG,
		GIF,
		TIFF,
		SVG,
		EPS,
		PDF,
		PSD,
	}

	/// <summary>
	///     C# represenation of the ExportableType enum
	/// </summary>
	public enum ExportableType
	{
		/// <summary>
		/// The values are not in declaration order: SlicePage 1, Slice 2, Node 3.
		/// </summary>
		SlicePage = 1,
		Node = 3,
		Slice = 2,
	}

	/// <summary>
	///     C# represenation of the ExrBitDepth enum
	/// </summary>
	public enum ExrBitDepth
	{
		Bit16,
		Bit32,
	}

	/// <summary>
	///     C# represenation of the ExrCompressionMethodType enum
	/// </summary>
	public enum ExrCompressionMethodType
	{
		/// <summary>
		/// The numeric values, not the alphabetical listing, are what count; None is 0, RLE 1, ZIPS
		/// 2, ZIP 3, PIZ 4, PXR24 5, B44 6, B44A 7, DWAA 8, DWAB 9.
		/// </summary>
		None,
		B44 = 6,
		B44A = 7,
		DWAA = 8,
		DWAB = 9,
		PIZ = 4,
		PXR24 = 5,
		RLE = 1,
		ZIP = 3,
		ZIPS = 2,
	}

	/// <summary>
	///     C# represenation of the FileType enum
	/// </summary>
	public enum FileType
	{
		FileType_JPEG,
		FileType_PNG,
		FileType_TIFF,
		FileType_GIF,
		FileType_EXR,
		FileType_HDR,
		FileType_TGA,
		FileType_SVG,
		FileType_EPS,
		FileType_PDF,
		FileType_PSD,
		FileType_EMF,
		FileType_WEBP,
		FileType_JPEGXL,
		FileType_EPUB,
		FileType_DWG,
		FileType_DXF,
		FileType_FlowingEPub,
		FileType_Unsupported,
		/// <summary>
		/// FileType_Count is 18, which is also FileType_Unsupported's value, so the two names share
		/// one number; adding a type before it means changing this count by hand.
		/// </summary>
		FileType_Count = 18,
	}

	/// <summary>
	///     C# represenation of the FindAndReplaceScope enum
	/// </summary>
	public enum FindAndReplaceScope
	{
		Document,
		Section,
		Spread,
		Page,
		Story,
		Selection,
	}

	/// <summary>
	///     C# represenation of the FitTypeEnum enum
	/// </summary>
	public enum FitTypeEnum
	{
		FitTypeScale,
		FitTypeStretch,
		FitTypeShrink,
	}

	/// <summary>
	///     C# represenation of the GradientFillType enum
	/// </summary>
	public enum GradientFillType
	{
		Linear,
		Elliptical,
		Radial,
		Conical,
	}

	/// <summary>
	///     C# represenation of the GridInterfaceMode enum
	/// </summary>
	public enum GridInterfaceMode
	{
		Auto,
		Basic,
		Advanced,
		Cube,
	}

	/// <summary>
	///     C# represenation of the HyperlinkType enum
	/// </summary>
	public enum HyperlinkType
	{
		Page,
		Anchor,
		URL,
		File,
		/// <summary>
		/// Email is 4 and Section 5, so the declaration order differs from the numeric order.
		/// </summary>
		Section = 5,
		Email   = 4,
		/// <summary>
		/// Min and Max bracket the valid range 0 to 5 with Max excluded, and Invalid (-1) lies
		/// outside it.
		/// </summary>
		Max     = 6,
		Min     = 0,
		Invalid = -1,
	}


	/// <summary>
	///     C# represenation of the ICMTypeEnum enum
	/// </summary>
	public enum ICMTypeEnum
	{
		ICMTypeApp,
		ICMTypePrinter,
	}

}
