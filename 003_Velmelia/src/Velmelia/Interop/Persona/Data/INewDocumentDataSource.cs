namespace Velmelia.Interop.Persona.Data
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Runtime.InteropServices;
    using Velmelia.Interop.Persona.Units;
    using Kernel;

    /// <summary>
    /// A data source for the settings of a new document.
    /// </summary>
    public interface INewDocumentDataSource
    {
        /// <summary>
        /// Gets or sets the unit constants.
        /// </summary>
        UnitConstants Constants { get; set; }

        /// <summary>
        /// Gets or sets the width of the image.
        /// </summary>
        UnitValue Width { get; set; }

        /// <summary>
        /// Gets or sets the height of the image.
        /// </summary>
        UnitValue Height { get; set; }

        /// <summary>
        /// Gets or sets the left margin.
        /// </summary>
        UnitValue LeftMargin { get; set; }

        /// <summary>
        /// Gets or sets the right margin.
        /// </summary>
        UnitValue RightMargin { get; set; }

        /// <summary>
        /// Gets or sets the top margin.
        /// </summary>
        UnitValue TopMargin { get; set; }

        /// <summary>
        /// Gets or sets the bottom margin.
        /// </summary>
        UnitValue BottomMargin { get; set; }

        /// <summary>
        /// Gets or sets the image units wrapper.
        /// </summary>
        UnitWrapper DocumentUnits { get; set; }

        /// <summary>
        /// Gets the unit types.
        /// </summary>
        ObservableCollection<UnitWrapper> UnitTypes { get; }

        /// <summary>
        /// Gets the document presets.
        /// </summary>
        IList DocumentPresets { get; }

        /// <summary>
        /// Gets or sets the document preset.
        /// </summary>
        DocumentPreset DocumentPreset { get; set; }

        /// <summary>
        /// Gets the document profiles.
        /// </summary>
        IList DocumentProfiles { get; }

        /// <summary>
        /// Gets or sets the document profile.
        /// </summary>
        string DocumentProfile { get; set; }

        /// <summary>
        /// Gets or sets the document resolution.
        /// </summary>
        UnitValue Resolution { get; set; }

        /// <summary>
        /// Gets or sets the document view resolution.
        /// </summary>
        double ViewResolution { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the document is transparent
        /// </summary>
        bool IsTransparent
        {
            // U1 makes the getter return a one-byte bool, not the four-byte BOOL that bool
            // marshals to by default.
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            // The setter takes the same one-byte form, so reads and writes agree in width.
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this document is raster.
        /// </summary>
        bool IsRaster
        {
            // Both IsRaster accessors stay one byte wide; changing only one would split the pair's
            // width.
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this document is portrait.
        /// </summary>
        bool IsPortrait
        {
            // IsPortrait follows the same one-byte rule on its getter.
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            // The setter must stay U1 to match the getter above.
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this document is a retina document.
        /// </summary>
        bool IsRetina
        {
            // Changing IsRetina's accessors to the default would widen the value to four bytes.
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether margins are included.
        /// </summary>
        bool IncludeMargins
        {
            // IncludeMargins keeps the one-byte bool on its getter.
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            // The setter stays one byte to match the getter.
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        /// <summary>
        /// Gets or sets a value indicationg whether the canvas ratio is locked.
        /// </summary>
        bool IsRatioLocked
        {
            // IsRatioLocked crosses as one byte in both directions.
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether history is saved.
        /// </summary>
        bool SaveHistory
        {
            // SaveHistory keeps the same one-byte form on its getter.
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            // The setter must stay U1 as well.
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating how to treat any colour profiles contained within imported images.
        /// </summary>
        ColourProfileBehaviourType ColourProfileBehaviour { get; set; }

        /// <summary>
        /// Gets or sets the spatial anchor.
        /// </summary>                  
        SpatialAnchorType SpatialAnchor { get; set; }

        /// <summary>
        /// Gets a value indicating whether to show spread specific options.
        /// </summary>
        bool ShowSpreadSpecificOptions
        {
            // This property is read-only, so only its getter needs the one-byte form.
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        /// <summary>
        /// Gets the converter.
        /// </summary>                  
        unsafe bqi* GetConverter(bqi* modelConverter);

        /// <summary>
        /// Gets the default raster format.
        /// </summary>
        RasterFormat GetDefaultRasterFormat();

        /// <summary>
        /// Initialises all values for display.
        /// </summary>
        void Initialise();

        /// <summary>
        /// Commits all values to the document.
        /// </summary>
        void Commit();
    }
}
