/*
 * Backs a canvas-resize dialog that holds a new width and height in a chosen unit, a ratio lock
 * and an anchor, and on Apply hands the size in pixels and the anchor to ResizeCanvas. The
 * constructor builds the unit list, reads the document, and converts the original pixel size into
 * the document's unit through a converter set to the original dpi. When the ratio is locked, the
 * Width and Height setters rewrite the other side directly from the fixed aspect, never below the
 * minimum size. The anchor is read from the document settings and written back to them, so it
 * carries over to the next use.
 */
using System;
using System.Linq;

using Velmelia.Interop.Persona.Units;

namespace Velmelia.Interop.Persona.Data
{
    public partial class ResizeCanvasDataSource : DataSource
    {
        /// <summary>
        /// Unit the dialog shows sizes in, taken from m_unitTypes, with pixels as the fallback.
        /// </summary>
        UnitWrapper m_documentUnits;

        /// <summary>
        /// Requested canvas size, each in its own unit; both start in m_documentUnits, but a
        /// locked-ratio update gives the rewritten side the other side's unit.
        /// </summary>
        UnitValue m_width;
        UnitValue m_height;

        UnitValue m_minDocumentSize;
        UnitValue m_maxDocumentSize;

        Array m_unitTypes;

        /// <summary>
        /// Original width over original height, set once at construction, so a locked ratio follows
        /// the document's shape rather than the last size entered.
        /// </summary>
        double m_aspect;

        bool m_ratioLocked;
        /// <summary>
        /// Converts between units at the document's original dpi; Apply and the ratio updates both
        /// rely on it.
        /// </summary>
        UnitValueConverter m_unitValueConverter;

        double m_originalWidth;
        double m_originalHeight;
        double m_originalDpi;

        SpatialAnchorType m_spatialAnchor;

        /// <summary>
        /// Opens on the current document's size in its own units, the ratio unlocked and the
        /// anchor last chosen.
        /// </summary>
        public ResizeCanvasDataSource(Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
            // Must run before FindUnits, which searches the array this fills.
            CreateUnits();

            Kernel.UnitValue.UnitType documentUnits = ReadDocument();
            // Falls back to the pixel wrapper when the document's unit has no entry in the list.
            m_documentUnits = FindUnits(documentUnits) ?? FindUnits(Kernel.UnitValue.UnitType.Pixels);

            // The steps from here on use the original width, height and dpi, so they must come
            // after ReadDocument.
            m_aspect = m_originalWidth / m_originalHeight;
            m_unitValueConverter = new UnitValueConverter(m_originalDpi);

            m_width = new UnitValue(m_originalWidth, UnitType.Pixel);
            m_height = new UnitValue(m_originalHeight, UnitType.Pixel);
            // Sizes start in pixels and are then converted, so 3000 pixels at 300 dpi shown in
            // inches become 10.
            m_width.ConvertToType(m_documentUnits.UnitType, m_unitValueConverter);
            m_height.ConvertToType(m_documentUnits.UnitType, m_unitValueConverter);

            int? anchor = GetService<Services.ISettingsService>().GetSettings<Settings.IDocumentSettings>().NewDocAnchor;
            // With no saved anchor the dialog opens on None.
            m_spatialAnchor = anchor.HasValue ? (SpatialAnchorType)anchor.Value : SpatialAnchorType.None;

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Resizes the canvas to the chosen size about the anchor and keeps the anchor as the
        /// default for the next time.
        /// </summary>
        public void Apply()
        {
            // The anchor is stored before the resize runs.
            SaveDefaults();

            // Each side is converted from its current unit back to pixels at the converter's dpi,
            // so 10 inches at 300 dpi give 3000.
            double width = UnitHelper.GetAsBasePixels(m_width, m_unitValueConverter);
            double height = UnitHelper.GetAsBasePixels(m_height, m_unitValueConverter);
            ResizeCanvas(width, height, m_spatialAnchor);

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

                    OnPropertyChanged("DocumentUnits");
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

                    // Runs before the Width notification, so a locked Height is already updated
                    // when listeners react.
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

        public virtual Array UnitTypes { get { return m_unitTypes; } }

        public virtual bool IsRatioLocked
        {
            get { return m_ratioLocked; }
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

        public virtual SpatialAnchorType SpatialAnchor
        {
            get { return m_spatialAnchor; }
            set
            {
                if (m_spatialAnchor != value)
                {
                    this.m_spatialAnchor = value;
                    OnPropertyChanged("SpatialAnchor");
                }
            }
        }

        public virtual UnitValue MinDocumentSize { get { return m_minDocumentSize; } }

        public virtual UnitValue MaxDocumentSize { get { return m_maxDocumentSize; } }

        /// <summary>
        /// With the ratio locked, sets the height to the width over the aspect, in the width's unit
        /// and never below the minimum size converted to that unit; aspect 1.5 and a width of 15
        /// inches give 10 inches. It writes m_height directly rather than through Height, so
        /// OnHeightChanged does not fire back.
        /// </summary>
        void OnWidthChanged()
        {
            if (m_ratioLocked)
            {
                UnitValue minDocSize = new UnitValue(m_minDocumentSize);
                minDocSize.ConvertToType(m_width.UnitType, m_unitValueConverter);

                // Both values here are in the width's current unit, not in pixels.
                double widthInBasePixels = m_width.Value;
                double minDocSizeInBasePixels = minDocSize.Value;

                double height = widthInBasePixels / m_aspect;

                UnitValue widthInUnits = m_width;

                m_height = new UnitValue(Math.Max(height, minDocSizeInBasePixels),
                                         widthInUnits.UnitType);

                OnPropertyChanged("Height");
            }
        }

        /// <summary>
        /// Mirror of OnWidthChanged: the width becomes the aspect times the height, so 1.5 times 10
        /// inches gives 15 inches, clamped to the minimum in the height's unit, and it takes the
        /// height's unit.
        /// </summary>
        void OnHeightChanged()
        {
            if (m_ratioLocked)
            {
                UnitValue minDocSize = new UnitValue(m_minDocumentSize);
                minDocSize.ConvertToType(m_height.UnitType, m_unitValueConverter);

                double heightInBasePixels = m_height.Value;
                double minDocSizeInBasePixels = minDocSize.Value;

                double width = m_aspect * heightInBasePixels;

                UnitValue widthInUnits = m_height;

                m_width = new UnitValue(Math.Max(width, minDocSizeInBasePixels),
                                        widthInUnits.UnitType);

                OnPropertyChanged("Width");
            }
        }

        void SaveDefaults()
        {
            var settings = GetService<Services.ISettingsService>();
            var documentSettings = settings.GetSettings<Settings.IDocumentSettings>();
            // Stored as an int; the constructor casts it back to SpatialAnchorType.
            documentSettings.NewDocAnchor = (int)m_spatialAnchor;

            GC.KeepAlive(this);
        }

        void CreateUnits()
        {
            var wrappers = UnitHelper.GetDocumentUnitTypesAsLocalisedWrappers();

            // Store as an array
            m_unitTypes = wrappers.ToArray();

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Compares the two enums by numeric value and returns the first wrapper whose unit
        /// matches, or null when none does.
        /// </summary>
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
    }
}
