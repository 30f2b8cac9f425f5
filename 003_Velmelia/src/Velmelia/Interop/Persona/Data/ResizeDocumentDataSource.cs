using System;
using System.Linq;
using System.Text;

using Velmelia.Interop.Persona.Units;

namespace Velmelia.Interop.Persona.Data
{
    public partial class ResizeDocumentDataSource : DataSource
    {
        UnitWrapper m_documentUnits;

        UnitValue m_resolution;

        UnitValue m_width;
        UnitValue m_height;

        ResamplerType m_resampleType;

        bool m_resample;

        Array m_unitTypes;

        double m_aspect;

        bool m_ratioLocked;

        UnitValueConverter m_unitValueConverter;

        UnitValue m_minDocumentSize;
        UnitValue m_maxDocumentSize;

        double m_originalWidth;
        double m_originalHeight;
        double m_originalDpi;

        /// <summary>
        /// Opens on the current document as it stands: its size in its own units, its resolution,
        /// resampling on with the resampler last chosen, and the ratio locked.
        /// </summary>
        public ResizeDocumentDataSource(Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
            CreateUnits();

            Kernel.UnitValue.UnitType documentUnits = ReadDocument();
            m_documentUnits = FindUnits(documentUnits) ?? FindUnits(Kernel.UnitValue.UnitType.Pixels);

            m_aspect = m_originalWidth / m_originalHeight;
            m_unitValueConverter = new UnitValueConverter(m_originalDpi);
            m_resolution = new UnitValue(m_originalDpi, Kernel.UnitValue.UnitType.DPI);

            m_width = new UnitValue(m_originalWidth, UnitType.Pixel);
            m_height = new UnitValue(m_originalHeight, UnitType.Pixel);
            m_width.ConvertToType(m_documentUnits.UnitType, m_unitValueConverter);
            m_height.ConvertToType(m_documentUnits.UnitType, m_unitValueConverter);

            m_resample = true;
            m_ratioLocked = true;

            int? resample = GetService<Services.ISettingsService>().GetSettings<Settings.IDocumentSettings>().NewDocResample;
            m_resampleType = resample.HasValue ? (ResamplerType)resample.Value : ResamplerType.Bilinear;

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Resizes the document to the chosen size and resolution and keeps the resampler as the
        /// default for the next time.
        /// </summary>
        public void Apply()
        {
            SaveDefaults();

            double width = UnitHelper.GetAsBasePixels(m_width, m_unitValueConverter);
            double height = UnitHelper.GetAsBasePixels(m_height, m_unitValueConverter);
            ResizeDocument(width, height, m_resolution.Value, m_resample, m_resampleType);

            GC.KeepAlive(this);
        }

        public virtual UnitWrapper DocumentUnits
        {
            get { return m_documentUnits; }
            set
            {
                if (!Equals(m_documentUnits, value))
                {
                    m_documentUnits = value;

                    OnDocumentUnitsChanged();

                    OnPropertyChanged("DocumentUnits");
                }
            }
        }

        public virtual UnitValue Resolution
        {
            get { return m_resolution; }
            set
            {
                if (!Equals(m_resolution, value))
                {
                    m_resolution = value;

                    OnResolutionChanged();

                    OnPropertyChanged("Resolution");
                }
            }
        }

        public virtual UnitValue Width
        {
            get { return m_width; }
            set
            {
                if (!Equals(m_width, value))
                {
                    m_width = value;

                    OnWidthChanged();

                    OnPropertyChanged("Width");
                }
            }
        }

        public virtual UnitValue Height
        {
            get { return m_height; }
            set
            {
                if (!Equals(m_height, value))
                {
                    m_height = value;

                    OnHeightChanged();

                    OnPropertyChanged("Height");
                }
            }
        }

        public virtual ResamplerType ResampleType
        {
            get { return m_resampleType; }
            set
            {
                if (m_resampleType != value)
                {
                    m_resampleType = value;

                    OnPropertyChanged("ResampleType");
                }
            }
        }

        public virtual bool Resample
        {
            get { return m_resample; }
            set
            {
                if (m_resample != value)
                {
                    m_resample = value;

                    OnResampleChanged();

                    OnPropertyChanged("Resample");
                }
            }
        }

        public virtual Array UnitTypes { get { return m_unitTypes; } }

        public bool IsRatioLocked
        {
            // When resampling is off, the ratio counts as locked whatever the user has chosen, so
            // width and height always scale together.
            get { return m_ratioLocked || m_resample == false; }
            set
            {
                if (m_ratioLocked != value)
                {
                    m_ratioLocked = value;

                    OnPropertyChanged("IsRatioLocked");
                }
            }
        }

        public virtual UnitValueConverter UnitValueConverter
        {
            get { return m_unitValueConverter; }
            set
            {
                if (!Equals(m_unitValueConverter, value))
                {
                    m_unitValueConverter = value;

                    OnPropertyChanged("UnitValueConverter");
                }
            }
        }

        public bool CanChangeSize
        {
            get
            {
                // Size can be changed in pixels only while resampling. Without resampling the
                // pixel count is fixed, and only physical units can change through the resolution.
                var result = m_resample == true || m_documentUnits.UnitType != UnitType.Pixel;
                GC.KeepAlive(this);

                return result;
            }
        }

        public string Description
        {
            get
            {
                if (m_documentUnits.UnitType == UnitType.Pixel)
                {
                    // Just basic - if you're in pixels then you must be working at 100% zoom so what you see is what you get.
                    var DescriptionString = string.Format(Application.Current.GetString("ResizeDocument_DescriptionPixels"), m_width, m_height, m_resolution.ToString(0));
                    GC.KeepAlive(this);
                    return DescriptionString;
                }
                else
                {
                    // For physical units the description also shows the size in pixels. The values
                    // are rounded to whole numbers when shown.
                    double widthInPix = UnitHelper.GetAsBasePixels(m_width, m_unitValueConverter);
                    double heightInPix = UnitHelper.GetAsBasePixels(m_height, m_unitValueConverter);

                    UnitValue pixWidth = new UnitValue(widthInPix, UnitType.Pixel);
                    UnitValue pixHeight = new UnitValue(heightInPix, UnitType.Pixel);

                    var DescriptionString = string.Format(Application.Current.GetString("ResizeDocument_Description"), m_width, m_height, m_resolution.ToString(0), pixWidth.ToString(0), pixHeight.ToString(0));
                    GC.KeepAlive(this);
                    return DescriptionString;
                }
            }
        }

        public virtual UnitValue MinDocumentSize { get { return m_minDocumentSize; } }

        public virtual UnitValue MaxDocumentSize { get { return m_maxDocumentSize; } }

        void SaveDefaults()
        {
            var settings = GetService<Services.ISettingsService>();
            var documentSettings = settings.GetSettings<Settings.IDocumentSettings>();
            // Only the resampler type is saved as a default. It is stored as its integer value.
            documentSettings.NewDocResample = (int)ResampleType;

            GC.KeepAlive(this);
        }

        void OnWidthChanged()
        {
            // Maintain the aspect ratio if required
            if (IsRatioLocked)
            {
                double widthInBasePixels = m_width.Value;

                // Height follows width through the stored ratio, so 300 wide at an aspect of 1.5
                // gives 200 high. Unlike the canvas dialog, there is no minimum clamp here.
                double height = widthInBasePixels / m_aspect;

                // The field is set directly so that OnHeightChanged does not run again and loop
                // back into this method.
                m_height = new UnitValue(height, m_width.UnitType);

                OnPropertyChanged("Height");
            }

            // Size and resolution are brought back in line after every width edit, whether or not
            // the ratio is locked.
            SynchroniseSizeAndDpi(true);

            OnPropertyChanged("Description");
        }

        void OnHeightChanged()
        {
            if (IsRatioLocked)
            {
                double heightInBasePixels = m_height.Value;

                // Width follows height through the same ratio, so 200 high at an aspect of 1.5
                // gives 300 wide.
                double width = m_aspect * heightInBasePixels;

                m_width = new UnitValue(width, m_height.UnitType);

                OnPropertyChanged("Width");
            }

            SynchroniseSizeAndDpi(true);

            OnPropertyChanged("Description");
        }

        void OnResampleChanged()
        {
            // Restore the original width/height
            if (m_resample == false)
            {
                // Turning resampling off puts the size back to the original. In pixels the stored
                // originals are used directly. Other units are recomputed from the resolution
                // instead.
                if (m_documentUnits.UnitType == UnitType.Pixel)
                {
                    // Because of rounding errors, we may not get exactly the original values below, so restore them explicitly
                    m_width = new UnitValue(m_originalWidth, UnitType.Pixel);
                    m_height = new UnitValue(m_originalHeight, UnitType.Pixel);

                    OnPropertyChanged("Width");
                    OnPropertyChanged("Height");
                }
                else
                {
                    SynchroniseSizeAndDpi(false);
                }
            }

            OnPropertyChanged("CanChangeSize");
            OnPropertyChanged("Description");
            // IsRatioLocked depends on m_resample, so bound views must be told it may have
            // changed.
            OnPropertyChanged("IsRatioLocked");
        }

        void OnResolutionChanged()
        {
            // Lengths convert to pixels at the chosen resolution from here on.
            m_unitValueConverter.Dpi = m_resolution.Value;

            SynchroniseSizeAndDpi(false);

            OnPropertyChanged("Description");
        }

        /// <summary>
        /// Keeps size and resolution consistent. With resampling the pixel count may change, so
        /// size and resolution are free. Without it the pixel count stays the original: a new size
        /// (sizeChanged) gives the resolution that fits the original pixels into it, so 3000 pixels
        /// made 10 inches wide give 300 dpi; a new resolution gives the size of the original pixels
        /// at it, so 3000 pixels at 300 dpi are 10 inches wide.
        /// </summary>
        void SynchroniseSizeAndDpi(bool sizeChanged)
        {
            if (m_resample)
            {
                return;
            }

            if (sizeChanged)
            {
                UnitValue widthInInches = m_width.Clone();
                widthInInches.ConvertToType(UnitType.Inch, m_unitValueConverter);
                if (widthInInches.Value <= 0)
                {
                    return;
                }

                double dpi = m_originalWidth / widthInInches.Value;
                m_resolution = new UnitValue(dpi, m_resolution.UnitType);
                m_unitValueConverter.Dpi = dpi;

                OnPropertyChanged("Resolution");
            }
            else
            {
                m_width = new UnitValue(m_originalWidth, UnitType.Pixel);
                m_height = new UnitValue(m_originalHeight, UnitType.Pixel);
                m_width.ConvertToType(m_documentUnits.UnitType, m_unitValueConverter);
                m_height.ConvertToType(m_documentUnits.UnitType, m_unitValueConverter);

                OnPropertyChanged("Width");
                OnPropertyChanged("Height");
            }
        }

        void OnDocumentUnitsChanged()
        {
            // Change the output width/height
            m_width.ConvertToType(m_documentUnits.UnitType, m_unitValueConverter);
            m_height.ConvertToType(m_documentUnits.UnitType, m_unitValueConverter);

            OnPropertyChanged("Width");
            OnPropertyChanged("Height");
            OnPropertyChanged("CanChangeSize");
            OnPropertyChanged("Description");
        }

        void CreateUnits()
        {
            var wrappers = UnitHelper.GetDocumentUnitTypesAsLocalisedWrappers();

            // Store as an array
            m_unitTypes = wrappers.ToArray();

            GC.KeepAlive(this);
        }

        UnitWrapper FindUnits(Kernel.UnitValue.UnitType type)
        {
            foreach (UnitWrapper currentUnits in m_unitTypes)
            {
                if ((int)currentUnits.UnitType == (int)type)
                {
                    GC.KeepAlive(this);
                    return currentUnits;
                }
            }

            GC.KeepAlive(this);
            return null;
        }
    };

    public class ResizePixelArtDocumentDataSource : DataSource
    {
        /// <summary>
        /// The pixel-art dialog starts with a scale of 2 and a method of 2 until the user changes
        /// them.
        /// </summary>
        int m_scale = 2;
        int m_method = 2;

        public ResizePixelArtDocumentDataSource(Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        public virtual int Scale
        {
            get { return m_scale; }
            set
            {
                if (m_scale != value)
                {
                    m_scale = value;

                    OnPropertyChanged("Scale");
                }
            }
        }

        public virtual int Method
        {
            get { return m_method; }
            set
            {
                if (m_method != value)
                {
                    m_method = value;

                    OnPropertyChanged("Method");
                }
            }
        }
    }
}
