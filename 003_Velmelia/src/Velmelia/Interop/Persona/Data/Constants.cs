namespace Velmelia.Interop.Persona.Data
    {
    /// <summary>
    /// Each member is a single bit so presets can be combined with bitwise OR and tested with AND.
    /// </summary>
    public enum PresetFlags
        {
		Size = 0x0001,          //!< Size of sheet
		Margins = 0x0002,       //!< Document margins (paper size does not include margins)
		Resolution = 0x0004,    //!< Print resolution ( = DPI * Ro)
		ColourFormat = 0x0008,  //!< Document colour format (monochrome, RGB, CMYK etc)
		Bleed = 0x0010,         //!< Document bleed
        Dpi = 0x0020,           //!< Document DPI
        Units = 0x0040,         //!< Document Units

        /// <summary>
        /// 0x007F is the OR of all seven bits (1+2+4+8+16+32+64 = 127), so a new flag must also be
        /// added here.
        /// </summary>
        All = 0x007F,
        }

    public enum SpreadSelection
        {
        All = 0,
        Current = 1,
        Selected = 2,
        Odd = 3,
        Even = 4,
        }

    public enum PageType
        {
        /// <summary>
        /// Negative so it stays apart from the real categories, which count up from zero.
        /// </summary>
        Unknown = -1,
        Print = 0,
        PrintPressReady = 1,
        Photo = 2,
        Web = 3,
        Devices = 4,
        UserPresets = 5,
        }

    public enum RescaleBehaviourType
        {
        /// <summary>
        /// Later members take 1 and 2 implicitly, so inserting one above them shifts their stored
        /// values.
        /// </summary>
        Rescale = 0,      // Rescale all artwork as page size changes
        AnchorToPage,     // Anchor artwork to nearest edge/corner of the page
        AnchorToSpread    // Anchor artwork to nearest edge/corner of the spread
        };
    }
