// Stands in for the native engine: the bitmap that the engine rasterises swatches and gradients
// into. It keeps its profiles and size and rasterises nothing.
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Velmelia.Interop.Persona.UserInterface
{
    public abstract class RasterBitmap : BitmapSource
    {
        private readonly ColourProfiles m_profiles;
        private double m_scale;
        private int m_width;
        private int m_height;

        protected RasterBitmap(ColourProfiles profiles)
        {
            m_profiles = profiles;
        }

        protected RasterBitmap(RasterBitmap source)
        {
            m_profiles = source.m_profiles;
            m_scale = source.m_scale;
            m_width = source.m_width;
            m_height = source.m_height;
        }

        public new abstract RasterBitmap Clone();

        /// <summary>
        /// The size given to Resize, in device independent units.
        /// </summary>
        public override double Width
        {
            get { return m_width; }
        }

        public override double Height
        {
            get { return m_height; }
        }

        /// <summary>
        /// The size given to Resize, scaled to pixels.
        /// </summary>
        public override int PixelWidth
        {
            get { return (int)(m_width * m_scale); }
        }

        public override int PixelHeight
        {
            get { return (int)(m_height * m_scale); }
        }

        public override PixelFormat Format
        {
            get { return PixelFormats.Bgra32; }
        }

        /// <summary>
        /// The engine rasterises into the pixels here; the stand-in leaves them as they are.
        /// </summary>
        public override void CopyPixels(Array pixels, int stride, int offset)
        {
        }

        public void Resize(double scale, int width, int height)
        {
            m_scale = scale;
            m_width = width;
            m_height = height;
        }

        protected override Freezable CreateInstanceCore()
        {
            return Clone();
        }
    }
}
