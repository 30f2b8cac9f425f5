/*
 * Raster sources that record the parameters for a colour field on top of RasterImageSource: one
 * holds a list of colours with a colour space and profiles, one holds a hue offset with
 * saturation, luminance and compression that may be defaulted, and three others each hold one
 * value with a raster format. The classes store their inputs rather than computing anything: each
 * constructor copies its arguments into private fields, Width and Height always report 0, and
 * Dispose forwards to the base class from a finally block for both values of the disposing flag.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Interop.Persona
{
    #region Raster Sources

    public class ColoursSource : RasterImageSource
    {
        #region Constructor
        /// <summary>
        /// Stores the arguments without validation or copying; the list is kept by reference, so
        /// later changes the caller makes to it are seen by this source, and null arguments are
        /// accepted as they are.
        /// </summary>
        public ColoursSource(ColourProfiles profiles, List<RasterColour> colours, ColourSpace cs)
        {
            m_cs = cs;
            m_profiles = profiles;
            m_vColours = colours;
        }
        #endregion Constructor

        #region Functions
        /// <summary>
        /// Both dimensions are fixed at 0 and do not depend on the colours, space or profiles held.
        /// </summary>
        public override double Width
        {
            get { return 0; }
        }

        public override double Height
        {
            get { return 0; }
        }

        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches call base.Dispose with the same flag from a finally block, so the base
            // cleanup runs however the object is disposed and even if the try body throws; this
            // class adds no cleanup of its own.
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }
        #endregion Functions

        #region Member variables
        /// <summary>
        /// Colour space, profiles and colour list given to the constructor; nothing in the class
        /// changes them afterwards.
        /// </summary>
        ColourSpace m_cs;
        ColourProfiles m_profiles;
        List<RasterColour> m_vColours;
        #endregion Member variables
    }

    #region Hue Raster
    public class HueRasterSource : RasterImageSource
    {
        /// <summary>
        /// Full form where the caller gives every value, compression included; the two overloads
        /// below repeat the same assignments and fill in defaults instead of chaining to this one.
        /// </summary>
        public HueRasterSource(ColourProfiles profile, double hueOffset, double sat, double lum, double compression, RasterFormat colourFormat, [MarshalAs(UnmanagedType.U1)] Boolean useDocumentFormat)
        {
            m_profiles = profile;
            m_hueOffset = hueOffset;
            m_sat = sat;
            m_lum = lum;
            m_compression = compression;
            m_colourFormat = colourFormat;
            m_useDocumentFormat = useDocumentFormat;
        }
        /// <summary>
        /// Same as the full form, with compression fixed at 1.
        /// </summary>
        public HueRasterSource(ColourProfiles profile, double hueOffset, double sat, double lum, RasterFormat colourFormat, [MarshalAs(UnmanagedType.U1)] Boolean useDocumentFormat)
        {
            m_profiles = profile;
            m_hueOffset = hueOffset;
            m_sat = sat;
            m_lum = lum;
            m_compression = 1;
            m_colourFormat = colourFormat;
            m_useDocumentFormat = useDocumentFormat;
        }
        /// <summary>
        /// Supplies saturation 1, luminance 0.5 and compression 1; for example new
        /// HueRasterSource(p, 30, fmt, false) stores m_hueOffset 30, m_sat 1, m_lum 0.5 and
        /// m_compression 1.
        /// </summary>
        public HueRasterSource(ColourProfiles profile, double hueOffset, RasterFormat colourFormat, [MarshalAs(UnmanagedType.U1)] Boolean useDocumentFormat)
        {
            m_profiles = profile;
            m_hueOffset = hueOffset;
            m_sat = 1;
            m_lum = 0.5;
            m_compression = 1;
            m_colourFormat = colourFormat;
            m_useDocumentFormat = useDocumentFormat;
        }
        /// <summary>
        /// Zero size, as for every source in this file.
        /// </summary>
        public override double Width
        {
            get { return 0; }
        }
        public override double Height
        {
            get { return 0; }
        }

        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Same pattern as ColoursSource.Dispose: base cleanup in finally for either flag.
            if (disposing)
            {
                try { }
                finally { base.Dispose(disposing); }
            }
            else
            {
                try { }
                finally { base.Dispose(disposing); }
            }
        }

        /// <summary>
        /// Constructor arguments or their defaults; the fields are private and only the
        /// constructors assign them, so they keep their construction values.
        /// </summary>
        private ColourProfiles m_profiles;
        private double m_hueOffset;
        private double m_sat;
        private double m_lum;
        private double m_compression;
        private RasterFormat m_colourFormat;
        private Boolean m_useDocumentFormat;
    };
    #endregion Hue Raster

    #region SL Raster
    /// <summary>
    /// Holds a single hue with a format and a document-format flag, with no saturation, luminance
    /// or compression settings as HueRasterSource has.
    /// </summary>
    public class SLRasterSource : RasterImageSource
    {
        /// <summary>
        /// useDocumentFormat is marshalled as a one-byte boolean, like the same flag on the other
        /// sources.
        /// </summary>
        public SLRasterSource(ColourProfiles profile, double hue, RasterFormat colourFormat, [MarshalAs(UnmanagedType.U1)] Boolean useDocumentFormat)
        {
            m_profiles = profile;
            m_hue = hue;
            m_colourFormat = colourFormat;
            m_useDocumentFormat = useDocumentFormat;
        }
        public override double Width
        {
            get { return 0; }
        }
        public override double Height
        {
            get { return 0; }
        }

        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try { }
                finally { base.Dispose(disposing); }
            }
            else
            {
                try { }
                finally { base.Dispose(disposing); }
            }
        }

        private ColourProfiles m_profiles;
        private double m_hue;
        private RasterFormat m_colourFormat;
        private Boolean m_useDocumentFormat;
    };
    #endregion SL Raster

    #region HL Raster
    /// <summary>
    /// Holds a single saturation value in place of the hue kept by SLRasterSource.
    /// </summary>
    public class HLRasterSource : RasterImageSource
    {
        public HLRasterSource(ColourProfiles profile, double sat, RasterFormat colourFormat, [MarshalAs(UnmanagedType.U1)] Boolean useDocumentFormat)
        {
            m_profiles = profile;
            m_sat = sat;
            m_colourFormat = colourFormat;
            m_useDocumentFormat = useDocumentFormat;
        }
        public override double Width
        {
            get { return 0; }
        }
        public override double Height
        {
            get { return 0; }
        }

        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try { }
                finally { base.Dispose(disposing); }
            }
            else
            {
                try { }
                finally { base.Dispose(disposing); }
            }
        }

        private ColourProfiles m_profiles;
        private double m_sat;
        private RasterFormat m_colourFormat;
        private Boolean m_useDocumentFormat;
    };
    #endregion HL Raster

    #region HS Raster
    /// <summary>
    /// Holds a single luminance value, alongside SLRasterSource and HLRasterSource.
    /// </summary>
    public class HSRasterSource : RasterImageSource
    {
        public HSRasterSource(ColourProfiles profile, double lum, RasterFormat colourFormat, [MarshalAs(UnmanagedType.U1)] Boolean useDocumentFormat)
        {
            m_profiles = profile;
            m_lum = lum;
            m_colourFormat = colourFormat;
            m_useDocumentFormat = useDocumentFormat;
        }
        public override double Width
        {
            get { return 0; }
        }
        public override double Height
        {
            get { return 0; }
        }

        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try { }
                finally { base.Dispose(disposing); }
            }
            else
            {
                try { }
                finally { base.Dispose(disposing); }
            }
        }

        private ColourProfiles m_profiles;
        private double m_lum;
        private RasterFormat m_colourFormat;
        private Boolean m_useDocumentFormat;
    };
    #endregion HS Raster

    #endregion
}
