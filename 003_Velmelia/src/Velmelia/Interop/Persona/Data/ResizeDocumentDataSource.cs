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
            var documentSettings = settings.GetSettings<Settings.DocumentSettings>();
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
