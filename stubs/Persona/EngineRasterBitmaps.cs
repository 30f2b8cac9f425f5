// Stands in for the native engine: the bitmaps that the engine rasterises line styles, fills,
// histograms and textures into. The stand-in rasterises nothing; each keeps what it is given.
using System;

namespace Velmelia.Interop.Persona.UserInterface
{
    public class LineStyleRasterBitmap : RasterBitmap
    {
        private ValueType m_lineColour;

        public LineStyleRasterBitmap(ColourProfiles profiles) : base(profiles)
        {
        }

        private LineStyleRasterBitmap(LineStyleRasterBitmap source) : base(source)
        {
            m_lineColour = source.m_lineColour;
        }

        /// <summary>
        /// Only stores the colour, which Clone carries over; the engine rasterises the line style
        /// in that colour, but nothing is drawn here.
        /// </summary>
        public void SetLineColour(ValueType colour)
        {
            m_lineColour = colour;
        }

        public override RasterBitmap Clone()
        {
            return new LineStyleRasterBitmap(this);
        }
    }

    public class FillRasterBitmap : RasterBitmap, IDisposable
    {
        private readonly object m_fill;
        private readonly bool m_internalise;

        public FillRasterBitmap(ColourProfiles profiles, object fill, bool internalise) : base(profiles)
        {
            m_fill = fill;
            m_internalise = internalise;
        }

        private FillRasterBitmap(FillRasterBitmap source) : base(source)
        {
            m_fill = source.m_fill;
            m_internalise = source.m_internalise;
        }

        public override RasterBitmap Clone()
        {
            return new FillRasterBitmap(this);
        }

        public void Dispose()
        {
        }
    }

    public class HistogramRasterBitmap : RasterBitmap
    {
        private readonly Document m_document;
        private readonly bool m_useBehind;
        private readonly bool m_darkForeground;

        /// <summary>
        /// The document is used only to build the colour profiles and is then kept; the engine
        /// rasterises the histogram, while nothing here reads the document.
        /// </summary>
        public HistogramRasterBitmap(Document document, bool useBehind, bool darkForeground) : base(new ColourProfiles(document))
        {
            m_document = document;
            m_useBehind = useBehind;
            m_darkForeground = darkForeground;
        }

        private HistogramRasterBitmap(HistogramRasterBitmap source) : base(source)
        {
            m_document = source.m_document;
            m_useBehind = source.m_useBehind;
            m_darkForeground = source.m_darkForeground;
            BlackLevel = source.BlackLevel;
            WhiteLevel = source.WhiteLevel;
            ChannelMask = source.ChannelMask;
            ShowAlpha = source.ShowAlpha;
            ShowLevels = source.ShowLevels;
            UseColours = source.UseColours;
        }

        public float BlackLevel { get; set; }

        public float WhiteLevel { get; set; }

        public int ChannelMask { get; set; }

        public bool ShowAlpha { get; set; }

        public bool ShowLevels { get; set; }

        public bool UseColours { get; set; }

        public override RasterBitmap Clone()
        {
            return new HistogramRasterBitmap(this);
        }
    }

    public class DynamicRasterBitmap : RasterBitmap
    {
        public DynamicRasterBitmap(ColourProfiles profiles) : base(profiles)
        {
        }

        private DynamicRasterBitmap(DynamicRasterBitmap source) : base(source)
        {
        }

        public override RasterBitmap Clone()
        {
            return new DynamicRasterBitmap(this);
        }
    }
}
