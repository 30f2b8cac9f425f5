/*
 * Holds the new-document dialog's values as properties that raise change notices through Set when
 * they change. Initialise loads them from the saved document settings and has ReadPresets fill the
 * preset and profile lists, the dialog then edits the properties, and Commit writes them back to
 * the same settings and passes pixel sizes to CreateDocument. Initialise must run before Commit,
 * because Commit reads DocumentUnits, Resolution and the sizes without null checks. IsPortrait and
 * ShowSpreadSpecificOptions have no fields of their own and are worked out from the stored ones
 * each time they are read.
 */
using System.Collections;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.Settings;
using Velmelia.Interop.Persona.Units;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The settings of a new document: Initialise opens them on the new-document settings last
    /// committed (sizes and margins in the units chosen then), and Commit keeps them as the new
    /// settings and has the engine make the document.
    /// </summary>
    public partial class NewDocumentDataSource : DataSource, INewDocumentDataSource
    {
        /// <summary>
        /// Made at construction, so Constants is not null unless it is set to null.
        /// </summary>
        private UnitConstants m_constants = new UnitConstants();
        /// <summary>
        /// The sizes and margins are null until Initialise, which builds all six in the one saved
        /// unit type.
        /// </summary>
        private UnitValue m_width;
        private UnitValue m_height;
        private UnitValue m_leftMargin;
        private UnitValue m_rightMargin;
        private UnitValue m_topMargin;
        private UnitValue m_bottomMargin;
        private UnitWrapper m_documentUnits;
        /// <summary>
        /// Created on the first read of UnitTypes and kept from then on.
        /// </summary>
        private ObservableCollection<UnitWrapper> m_unitTypes;
        /// <summary>
        /// The preset and profile lists are filled only by ReadPresets in Initialise and are null
        /// before it runs.
        /// </summary>
        private IList m_documentPresets;
        private DocumentPreset m_documentPreset;
        private IList m_documentProfiles;
        private string m_documentProfile;
        /// <summary>
        /// Resolution is a UnitValue in DPI, while ViewResolution is a plain number.
        /// </summary>
        private UnitValue m_resolution;
        private double m_viewResolution;
        private bool m_isTransparent;
        private bool m_isRaster;
        private bool m_isRetina;
        private bool m_includeMargins;
        private bool m_isRatioLocked;
        private bool m_saveHistory;
        private ColourProfileBehaviourType m_colourProfileBehaviour;
        private SpatialAnchorType m_spatialAnchor;

        public NewDocumentDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        /// <summary>
        /// Stores the value and raises the named property's change only when object.Equals finds it
        /// different. Two nulls count as equal, so setting an already null value to null raises
        /// nothing.
        /// </summary>
        private void Set<T>(ref T field, T value, string propertyName)
        {
            if (!Equals(field, value))
            {
                field = value;
                OnPropertyChanged(propertyName);
            }
        }

        public virtual UnitConstants Constants { get => m_constants; set => Set(ref m_constants, value, nameof(Constants)); }

        public virtual UnitValue Width { get => m_width; set => Set(ref m_width, value, nameof(Width)); }

        public virtual UnitValue Height { get => m_height; set => Set(ref m_height, value, nameof(Height)); }

        public virtual UnitValue LeftMargin { get => m_leftMargin; set => Set(ref m_leftMargin, value, nameof(LeftMargin)); }

        public virtual UnitValue RightMargin { get => m_rightMargin; set => Set(ref m_rightMargin, value, nameof(RightMargin)); }

        public virtual UnitValue TopMargin { get => m_topMargin; set => Set(ref m_topMargin, value, nameof(TopMargin)); }

        public virtual UnitValue BottomMargin { get => m_bottomMargin; set => Set(ref m_bottomMargin, value, nameof(BottomMargin)); }

        public virtual UnitWrapper DocumentUnits { get => m_documentUnits; set => Set(ref m_documentUnits, value, nameof(DocumentUnits)); }

        /// <summary>
        /// The units a document is measured in, named in the user's language.
        /// </summary>
        public virtual ObservableCollection<UnitWrapper> UnitTypes
        {
            // Built on the first read with ??=, so every later read returns the same collection
            // instance.
            get { return m_unitTypes ??= new ObservableCollection<UnitWrapper>(UnitHelper.GetDocumentUnitTypesAsLocalisedWrappers()); }
        }

        /// <summary>
        /// Read-only, because only Initialise changes these lists. It raises their change notices
        /// itself, since ReadPresets writes the fields directly.
        /// </summary>
        public virtual IList DocumentPresets => m_documentPresets;

        public virtual DocumentPreset DocumentPreset { get => m_documentPreset; set => Set(ref m_documentPreset, value, nameof(DocumentPreset)); }

        public virtual IList DocumentProfiles => m_documentProfiles;

        public virtual string DocumentProfile { get => m_documentProfile; set => Set(ref m_documentProfile, value, nameof(DocumentProfile)); }

        public virtual UnitValue Resolution { get => m_resolution; set => Set(ref m_resolution, value, nameof(Resolution)); }

        public virtual double ViewResolution { get => m_viewResolution; set => Set(ref m_viewResolution, value, nameof(ViewResolution)); }

        public virtual bool IsTransparent
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => m_isTransparent;
            [param: MarshalAs(UnmanagedType.U1)]
            set => Set(ref m_isTransparent, value, nameof(IsTransparent));
        }

        public virtual bool IsRaster
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => m_isRaster;
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // ShowSpreadSpecificOptions is derived from m_isRaster, so its notice is raised on
                // every set, even when Set found no change.
                Set(ref m_isRaster, value, nameof(IsRaster));
                OnPropertyChanged(nameof(ShowSpreadSpecificOptions));
            }
        }

        /// <summary>
        /// A document is portrait while it is no wider than high; turning it the other way swaps
        /// its width and height.
        /// </summary>
        public virtual bool IsPortrait
        {
            // A square document counts as portrait, and so does one with no width or height yet.
            // The raw Values are compared without any unit conversion.
            [return: MarshalAs(UnmanagedType.U1)]
            get => m_width == null || m_height == null || m_width.Value <= m_height.Value;
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Only a change of orientation swaps the sizes. For width 800 and height 600
                // IsPortrait is false, and setting it to true makes Width 600 and Height 800, each
                // raising its own notice.
                if (value != IsPortrait)
                {
                    // The old width is saved first because Width is overwritten before Height is
                    // set.
                    UnitValue width = m_width;
                    Width = m_height;
                    Height = width;
                    // IsPortrait has no backing field, so its notice is raised by hand after the
                    // swap.
                    OnPropertyChanged(nameof(IsPortrait));
                }
            }
        }

        public virtual bool IsRetina
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => m_isRetina;
            [param: MarshalAs(UnmanagedType.U1)]
            set => Set(ref m_isRetina, value, nameof(IsRetina));
        }

        public virtual bool IncludeMargins
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => m_includeMargins;
            [param: MarshalAs(UnmanagedType.U1)]
            set => Set(ref m_includeMargins, value, nameof(IncludeMargins));
        }

        public virtual bool IsRatioLocked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => m_isRatioLocked;
            [param: MarshalAs(UnmanagedType.U1)]
            set => Set(ref m_isRatioLocked, value, nameof(IsRatioLocked));
        }

        public virtual bool SaveHistory
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => m_saveHistory;
            [param: MarshalAs(UnmanagedType.U1)]
            set => Set(ref m_saveHistory, value, nameof(SaveHistory));
        }

        public virtual ColourProfileBehaviourType ColourProfileBehaviour { get => m_colourProfileBehaviour; set => Set(ref m_colourProfileBehaviour, value, nameof(ColourProfileBehaviour)); }

        public virtual SpatialAnchorType SpatialAnchor { get => m_spatialAnchor; set => Set(ref m_spatialAnchor, value, nameof(SpatialAnchor)); }

        /// <summary>
        /// Pages, margins and spreads belong to documents that are not raster.
        /// </summary>
        public virtual bool ShowSpreadSpecificOptions
        {
            // No field backs this value, so the IsRaster setter raises its notice.
            [return: MarshalAs(UnmanagedType.U1)]
            get => !m_isRaster;
        }

        /// <summary>
        /// The colour format saved last; RGBA8 when none was.
        /// </summary>
        public RasterFormat GetDefaultRasterFormat()
        {
            // NewDocColourFormat is a nullable int, and RGBA8 is used when no format was saved.
            return (RasterFormat)(GetDocumentSettings().NewDocColourFormat ?? (int)RasterFormat.RGBA8);
        }

        private IDocumentSettings GetDocumentSettings()
        {
            // Looked up through the service provider on every call rather than cached.
            return GetService<Services.ISettingsService>().GetSettings<IDocumentSettings>();
        }

        /// <summary>
        /// Opens on the new-document settings, with the engine's presets and colour profiles.
        /// </summary>
        public void Initialise()
        {
            // Initialise loads exactly the values that Commit saves. IsRaster, IsRetina,
            // SaveHistory, the colour profile behaviour, the profile and the preset keep whatever
            // they held before.
            IDocumentSettings settings = GetDocumentSettings();
            // Pixels are used when no unit was saved. Every size and margin below is built in this
            // one unit, and DocumentUnits is set to match it.
            UnitType units = (UnitType)(settings.NewDocUnitType ?? (int)UnitType.Pixel);
            DocumentUnits = new UnitWrapper { UnitType = units };
            // A size or margin that was never saved becomes 0.
            Width = new UnitValue(settings.NewDocWidth ?? 0, units);
            Height = new UnitValue(settings.NewDocHeight ?? 0, units);
            LeftMargin = new UnitValue(settings.NewDocMarginLeft ?? 0, units);
            RightMargin = new UnitValue(settings.NewDocMarginRight ?? 0, units);
            TopMargin = new UnitValue(settings.NewDocMarginTop ?? 0, units);
            BottomMargin = new UnitValue(settings.NewDocMarginBottom ?? 0, units);
            // Resolution alone is in DPI, whatever the document units are.
            Resolution = new UnitValue(settings.NewDocDPI ?? 0, global::Kernel.UnitValue.UnitType.DPI);
            ViewResolution = settings.NewDocViewDPI ?? 0;
            IncludeMargins = settings.NewDocHasMargins ?? false;
            IsTransparent = settings.NewDocTransparent ?? false;
            IsRatioLocked = settings.NewDocLock ?? false;
            SpatialAnchor = (SpatialAnchorType)(settings.NewDocAnchor ?? (int)SpatialAnchorType.None);
            // ReadPresets fills the fields through out parameters, which bypasses Set, so the two
            // notices below tell bindings that the lists were replaced.
            ReadPresets(out m_documentPresets, out m_documentProfiles);
            OnPropertyChanged(nameof(DocumentPresets));
            OnPropertyChanged(nameof(DocumentProfiles));
        }

        /// <summary>
        /// Keeps the values as the new-document settings, sizes in the units chosen, and has the
        /// engine make the document, in pixels at the resolution chosen.
        /// </summary>
        public void Commit()
        {
            // DocumentUnits, Resolution and all six sizes must be non-null here, since each is
            // dereferenced without a check.
            IDocumentSettings settings = GetDocumentSettings();
            UnitType units = DocumentUnits.UnitType;
            // Every conversion below uses the resolution chosen in the dialog.
            UnitValueConverter converter = new UnitValueConverter(Resolution.Value);
            settings.NewDocUnitType = (int)units;
            // Each size is converted into the chosen units before it is saved. The saved numbers
            // therefore match the saved NewDocUnitType, which lets Initialise rebuild them in that
            // one unit.
            settings.NewDocWidth = UnitHelper.Convert(Width, units, converter).Value;
            settings.NewDocHeight = UnitHelper.Convert(Height, units, converter).Value;
            settings.NewDocMarginLeft = UnitHelper.Convert(LeftMargin, units, converter).Value;
            settings.NewDocMarginRight = UnitHelper.Convert(RightMargin, units, converter).Value;
            settings.NewDocMarginTop = UnitHelper.Convert(TopMargin, units, converter).Value;
            settings.NewDocMarginBottom = UnitHelper.Convert(BottomMargin, units, converter).Value;
            // Resolution.Value is saved unchanged, and Initialise reads it back as DPI.
            settings.NewDocDPI = Resolution.Value;
            settings.NewDocViewDPI = ViewResolution;
            settings.NewDocHasMargins = IncludeMargins;
            settings.NewDocTransparent = IsTransparent;
            settings.NewDocLock = IsRatioLocked;
            settings.NewDocAnchor = (int)SpatialAnchor;
            // The engine gets the sizes in base pixels, not in the chosen units. The margins are
            // passed as left, top, right, bottom, which differs from the order in which they are
            // saved above.
            CreateDocument(UnitHelper.GetAsBasePixels(Width, converter), UnitHelper.GetAsBasePixels(Height, converter), Resolution.Value,
                UnitHelper.GetAsBasePixels(LeftMargin, converter), UnitHelper.GetAsBasePixels(TopMargin, converter),
                UnitHelper.GetAsBasePixels(RightMargin, converter), UnitHelper.GetAsBasePixels(BottomMargin, converter));
        }
    }
}
