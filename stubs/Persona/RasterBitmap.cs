// Stands in for the native engine: the bitmap that the engine rasterises swatches and gradients
// into. It keeps its profiles and size and rasterises nothing.
using System.Windows;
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
