
/*
 * Defines a plain colour value made of four channel numbers plus noise, alpha, position and tint.
 * It also defines several RasterBitmap subclasses, each storing the parameters of one kind of
 * colour raster and passing a colour profile to the base. Every subclass has a copy constructor
 * that its Clone override uses, so cloning returns the same subclass with its fields copied.
 * ColoursRasterBitmap is the exception: its copy shares the colour list with the source instead of
 * duplicating it.
 */
namespace Velmelia.Interop.Persona.UserInterface
{
    // /////////////////////////////////////////////////////////////////////////////

    public class RasterColour
    {
        /// <summary>
        /// Sets the four channels from the arguments. The rest get defaults: noise 0, alpha 1,
        /// position 0 and tint 1.
        /// </summary>
        public RasterColour(double x1, double x2, double x3, double x4)
        {
            this.x1 = x1;
            this.x2 = x2;
            this.x3 = x3;
            this.x4 = x4;
            noise = 0;
            alpha = 1;
            position = 0;
            tint = 1;

        }

        /// <summary>
        /// Zeroes the channels and takes alpha and noise from the arguments. Alpha comes first
        /// here, unlike the order in which the fields are declared.
        /// </summary>
        public RasterColour(double alpha, double noise)
        {
            x1 = 0;
            x2 = 0;
            x3 = 0;
            x4 = 0;
            this.noise = noise;
            this.alpha = alpha;
            position = 0;
            tint = 1;

        }

        /// <summary>
        /// Gives the same defaults as the four-channel constructor, with every channel set to 0.
        /// </summary>
        public RasterColour()
        {

            x1 = 0;
            x2 = 0;
            x3 = 0;
            x4 = 0;
            noise = 0;
            alpha = 1;
            position = 0;
            tint = 1;

        }

        /// <summary>
        /// All fields are public and mutable, and the class is a reference type, so any list
        /// holding an instance sees edits made through another reference.
        /// </summary>
        public double x1;
        public double x2;
        public double x3;
        public double x4;
        public double noise;
        public double alpha;

        public double position;
        public double tint;
    }


    public class ColoursRasterBitmap : RasterBitmap
    {
        public enum ColourSpace
        {
            /// <summary>
            /// RGB is fixed at 0 and each later member counts up by one, so inserting a member
            /// renumbers the ones after it.
            /// </summary>
            RGB = 0,
            HSL,
            CMYK,
            LAB,
            IA
        }
        private ColourSpace m_cs;
        private System.Collections.Generic.List<RasterColour> m_vColours;

        public ColoursRasterBitmap(ColoursRasterBitmap source) : base(source)
        {
            m_cs = source.m_cs;
            // Copies the list reference only. Adding or removing colours through either bitmap
            // changes both.
            m_vColours = source.m_vColours;
        }

        public ColoursRasterBitmap(ColourProfiles profile, System.Collections.Generic.List<RasterColour> vColours, ColoursRasterBitmap.ColourSpace cs) : base(profile)
        {
            m_cs = cs;
            // Stores the caller's list without copying it, so later edits by the caller show up
            // here.
            m_vColours = vColours;
        }

        public override RasterBitmap Clone()
        {
            return new ColoursRasterBitmap(this);
        }

    };


    public class HueRasterBitmap : RasterBitmap
    {
        private double m_hueOffset;
        private double m_sat;
        private double m_lum;
        private double m_compression;
        private Data.RasterFormat m_colourFormat;
        private bool m_useDocumentFormat;

        public HueRasterBitmap(HueRasterBitmap source) : base(source)
        {
            m_hueOffset = source.m_hueOffset;
            m_sat = source.m_sat;
            m_lum = source.m_lum;
            m_compression = source.m_compression;
            m_colourFormat = source.m_colourFormat;
            m_useDocumentFormat = source.m_useDocumentFormat;
        }

        /// <summary>
        /// Sets all four numeric parameters explicitly. The two shorter overloads below fill in
        /// defaults for the ones they omit.
        /// </summary>
        public HueRasterBitmap(ColourProfiles profile, double hueOffset, double sat, double lum, double compression, Data.RasterFormat colourFormat, bool useDocumentFormat) : 
            base(profile)
        {
            m_hueOffset = hueOffset;
            m_sat = sat;
            m_lum = lum;
            m_compression = compression;
            m_colourFormat = colourFormat;
            m_useDocumentFormat = useDocumentFormat;
        }

        public HueRasterBitmap(ColourProfiles profile, double hueOffset, double sat, double lum, Data.RasterFormat colourFormat, bool useDocumentFormat) : 
        base(profile)
        {
            m_hueOffset = hueOffset;
            m_sat = sat;
            m_lum = lum;
            // A compression of 1.0 is used when the caller gives none.
            m_compression = 1.0;
            m_colourFormat = colourFormat;
            m_useDocumentFormat = useDocumentFormat;
        }

        public HueRasterBitmap(ColourProfiles profile, double hueOffset, Data.RasterFormat colourFormat, bool useDocumentFormat) : 
        base(profile)
        {
            m_hueOffset = hueOffset;
            // With only a hue offset given, saturation defaults to 1.0, luminosity to 0.5 and
            // compression to 1.0.
            m_sat = 1.0;
            m_lum = 0.5;
            m_compression = 1.0;
            m_colourFormat = colourFormat;
            m_useDocumentFormat = useDocumentFormat;
        }

        public override RasterBitmap Clone()
        {
            return new HueRasterBitmap(this);
        }

    };

    public class SLRasterBitmap : RasterBitmap
    {
        /// <summary>
        /// This subclass keeps a single hue, where HueRasterBitmap keeps an offset plus saturation,
        /// luminosity and compression.
        /// </summary>
        private double m_hue;
        private Data.RasterFormat m_colourFormat;
        private bool m_useDocumentFormat;

        public SLRasterBitmap(SLRasterBitmap source) : base(source)
        {
            m_hue = source.m_hue;
            m_colourFormat = source.m_colourFormat;
            m_useDocumentFormat = source.m_useDocumentFormat;
        }

        public SLRasterBitmap(ColourProfiles profile, double hue, Data.RasterFormat colourFormat, bool useDocumentFormat) : 
        base(profile)
        {
            m_hue = hue;
            m_colourFormat = colourFormat;
            m_useDocumentFormat = useDocumentFormat;
        }

        public override RasterBitmap Clone()
        {
            return new SLRasterBitmap(this);
        }


    };

    public class HLRasterBitmap : RasterBitmap
    {
        /// <summary>
        /// This subclass keeps a single saturation value alongside the format settings.
        /// </summary>
        private double m_sat;
        private Data.RasterFormat m_colourFormat;
        private bool m_useDocumentFormat;

        public HLRasterBitmap(HLRasterBitmap source) : base(source)
        {
            m_sat = source.m_sat;
            m_colourFormat = source.m_colourFormat;
            m_useDocumentFormat = source.m_useDocumentFormat;
        }

        public HLRasterBitmap(ColourProfiles profile,  double sat, Data.RasterFormat colourFormat, bool useDocumentFormat) : base(profile)
        {
            m_sat = sat;
            m_colourFormat = colourFormat;
            m_useDocumentFormat = useDocumentFormat;
        }

        public override RasterBitmap Clone()
        {
            return new HLRasterBitmap(this);
        }
    };

    public class HSRasterBitmap : RasterBitmap 
    {
        /// <summary>
        /// This subclass keeps a single luminosity value alongside the format settings.
        /// </summary>
        private double m_lum;
        private Data.RasterFormat m_colourFormat;
        private bool m_useDocumentFormat;

        public HSRasterBitmap(HSRasterBitmap source) : base(source)
        {
            m_lum = source.m_lum;
            m_colourFormat = source.m_colourFormat;
            m_useDocumentFormat = source.m_useDocumentFormat;
        }

        public HSRasterBitmap(ColourProfiles profile, double lum, Data.RasterFormat colourFormat, bool useDocumentFormat) : base(profile)
        {
            m_lum = lum;
            m_colourFormat = colourFormat;
            m_useDocumentFormat = useDocumentFormat;
        }

        public override RasterBitmap Clone()
        {
            return new HSRasterBitmap(this);
        }
    };
};
