/*
 * Holds the settings for a LUT export (title, format and quality) and raises a change notice only
 * when a value really changes. Setting Quality rebuilds the read-only Size text from the rounded
 * quality and announces Size before Quality. The object owns a block of unmanaged engine memory,
 * which it frees once when disposed.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Windows.Input;

namespace Velmelia.Interop.Persona.Data
{
    public partial class ExportLUTDataSource : DataSource
    {
        private string m_title;
        private int m_format;
        private double m_quality;
        private string m_size;
        private RasterImageSource m_image;
        /// <summary>
        /// Owned by this object and freed only through ReleaseResources, which nulls it afterwards.
        /// </summary>
        private unsafe ExportLUTUnmanaged* m_pUnmanaged;
        private ICommand m_loadPreviewImage;

        public virtual string Title
        {
            get { return this.m_title; }
            set
            {
                // The values are compared after boxing, so assigning an equal value raises no
                // notice.
                if (!object.Equals((object)this.m_title, (object)value))
                {
                    this.m_title = value;
                    this.OnPropertyChanged("Title");
                }
            }
        }

        public virtual int Format
        {
            get { return this.m_format; }
            set
            {
                if (!object.Equals((object)this.m_format, (object)value))
                {
                    this.m_format = value;
                    this.OnPropertyChanged("Format");
                }
            }
        }

        public virtual double Quality
        {
            get { return this.m_quality; }
            set
            {
                if (!object.Equals((object)this.m_quality, (object)value))
                {
                    this.m_quality = value;
                    // Size is rebuilt and announced before Quality, so a listener to Quality
                    // already sees the new Size.
                    this.OnQualityChanged();
                    this.OnPropertyChanged("Quality");
                }
            }
        }

        public virtual string Size
        {
            get { return this.m_size; }
        }

        public virtual RasterImageSource Image
        {
            get { return this.m_image; }
        }

        public virtual ICommand LoadPreviewImage
        {
            get { return this.m_loadPreviewImage; }
        }

        protected void OnQualityChanged()
        {
            // Math.Round uses banker's rounding: a quality of 16.6 gives "(17 x 17 x 17)", while
            // 16.5 gives "(16 x 16 x 16)".
            double depth = Math.Round(this.m_quality);
            double height = Math.Round(this.m_quality);
            double width = Math.Round(this.m_quality);
            string format = "({0} x {0} x {0})";
            this.m_size = string.Format(format, (object)width, (object)height, (object)depth);
            this.OnPropertyChanged("Size");
        }

        /// <summary>
        /// The engine's part of the export is freed once; a second call finds nothing.
        /// </summary>
        private unsafe void ReleaseResources()
        {
            if (m_pUnmanaged != null)
            {
                // The byte count passed here must match the struct type that the pointer points
                // to.
                Velmelia_Functions.delete(m_pUnmanaged, (ulong)sizeof(ExportLUTUnmanaged));
                m_pUnmanaged = null;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // If the release throws, the finally block still runs the base disposal.
                    this.ReleaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // On this path no managed dispose was called, and the unmanaged block is not
                // released here.
                base.Dispose(false);
            }
        }
    }
}
