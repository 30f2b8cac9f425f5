// Stands in for the native engine: the image source that the engine renders previews into. The
// stand-in renders nothing; its size is whatever a derived source reports.
using System;
using System.IO;
using System.Windows;
using System.Windows.Media.Imaging;

namespace Velmelia.Interop.Persona
{
    public class RasterImageSource : BitmapSource, IDisposable
    {
        public enum ColourSpace
        {
            RGB,
            HSL,
            CMYK,
            Lab,
            Greyscale,
            Tint,
            sRGB,
            ciee_l_a_b,
            ciee_l_u_v
        }

        private bool m_disposed;

        /// <summary>
        /// The engine decodes the image file into a raster; the stand-in decodes nothing and gives an
        /// empty source for a file that exists, none for a file that does not.
        /// </summary>
        public static RasterImageSource Create(string fileName)
        {
            return File.Exists(fileName) ? new RasterImageSource() : null;
        }

        public override double Width
        {
            get { return 0; }
        }

        public override double Height
        {
            get { return 0; }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            m_disposed = true;
        }

        /// <summary>
        /// The engine drops its rendered buffer here; the stand-in holds none.
        /// </summary>
        protected void InvalidateBufferCache()
        {
        }

        /// <summary>
        /// The engine resizes its buffer to Width and Height here; the stand-in holds none.
        /// </summary>
        protected void ValidateSize()
        {
        }

        protected override Freezable CreateInstanceCore()
        {
            return (Freezable)MemberwiseClone();
        }
    }
}
