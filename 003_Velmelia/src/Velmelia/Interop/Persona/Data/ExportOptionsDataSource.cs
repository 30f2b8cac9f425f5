using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source behind the advanced options of the export dialog: the file type chosen and
    /// the value of each export option, read by the values providers of the option lists. Its options
    /// are handed to the export model as a FileExportOptionsWrapper and taken back from it.
    /// </summary>
    public partial class ExportOptionsDataSource : DataSource
    {
        private readonly Dictionary<PropertyIds, ExportProperty> m_properties = new Dictionary<PropertyIds, ExportProperty>();
        private readonly ObservableCollection<ExportProperty> m_shownProperties = new ObservableCollection<ExportProperty>();
        private FileTypeItem m_currentFileType;
        private bool m_canEmbedMetadata;
        private Document m_document;
        private BookEntry m_book;
        private ExportScope m_exportScope;

        public ExportOptionsDataSource()
            : this(null)
        {
        }

        public ExportOptionsDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        /// <summary>
        /// The file type whose options are shown, or null when none is chosen.
        /// </summary>
        public FileTypeItem CurrentFileType
        {
            get { return m_currentFileType; }
            set
            {
                if (object.Equals(m_currentFileType, value))
                    return;
                m_currentFileType = value;
                OnPropertyChanged(nameof(CurrentFileType));
                OnPropertyChanged(nameof(Options));
            }
        }

        /// <summary>
        /// The options of the export, as they were handed in, each shown by the template of its type.
        /// </summary>
        public ObservableCollection<ExportProperty> Properties
        {
            get { return m_shownProperties; }
        }

        /// <summary>
        /// The options as they stand; a change here asks the export preview to be made again.
        /// </summary>
        public FileExportOptionsWrapper Options
        {
            get { return GetFileExportOptionsWrapper(); }
        }

        /// <summary>
        /// The options as they stand; a change here is saved without making the preview again.
        /// </summary>
        public FileExportOptionsWrapper OptionsNoRegen
        {
            get { return GetFileExportOptionsWrapper(); }
        }

        /// <summary>
        /// Takes the options of the given options, each typed by its value, in place of those held,
        /// and keeps the document, book and scope they are for.
        /// </summary>
        public void SetupFromExportOptions(FileExportOptionsWrapper options, bool canEmbedMetadata, Document document, BookEntry book, ExportScope exportScope)
        {
            m_canEmbedMetadata = canEmbedMetadata;
            m_document = document;
            m_book = book;
            m_exportScope = exportScope;
            if (options != null && options.Values.Count == m_properties.Count && options.Values.Keys.All(m_properties.ContainsKey))
            {
                // The same options again (the model hands each change made here back): their
                // values are taken in place, so the inputs showing them stay.
                foreach (KeyValuePair<PropertyIds, object> pair in options.Values)
                    m_properties[pair.Key].V = pair.Value;
                return;
            }
            m_properties.Clear();
            m_shownProperties.Clear();
            if (options != null)
            {
                foreach (KeyValuePair<PropertyIds, object> pair in options.Values)
                {
                    ExportProperty property = CreateProperty(pair.Key, pair.Value);
                    property.PropertyChanged += Property_PropertyChanged;
                    m_properties.Add(pair.Key, property);
                    m_shownProperties.Add(property);
                }
            }
            OnPropertyChanged(string.Empty);
        }

        /// <summary>
        /// The option of the given id, of its kind (a password, the EPUB cover page number, or an
        /// option typed by its value), labelled by the string of its id, holding the value.
        /// </summary>
        private ExportProperty CreateProperty(PropertyIds id, object value)
        {
            IStringService strings = GetService<IStringService>();
            Renderer.FileExportOptionsChanges2.Flags flags = default(Renderer.FileExportOptionsChanges2.Flags);
            switch (id)
            {
                case PropertyIds.PdfUserPassword:
                case PropertyIds.PdfMasterPassword:
                    PasswordExportProperty password = new PasswordExportProperty(id, flags, strings, typeof(string), PropertySubType.Password);
                    password.SetPassword(value as string);
                    return password;
                case PropertyIds.EPUBCoverPageNum:
                    EPUBCoverPageNumProperty coverPage = new EPUBCoverPageNumProperty(id, flags, strings);
                    coverPage.V = value;
                    return coverPage;
                default:
                    // An option with a list of values is a unit value picked from its list.
                    IPropertyValuesProvider values = GetValuesProvider(id);
                    ExportProperty property = new ExportProperty(id, flags, strings, values != null ? typeof(Units.UnitValue) : value?.GetType());
                    property.V = value;
                    property.ValuesProvider = values;
                    return property;
            }
        }

        /// <summary>
        /// The list of values that the option of the given id is picked from, or null.
        /// </summary>
        private IPropertyValuesProvider GetValuesProvider(PropertyIds id)
        {
            switch (id)
            {
                case PropertyIds.PixelFormat: return new PixelFormatValuesProvider(this, false, false);
                case PropertyIds.Resampler: return new ResamplerValuesProvider();
                case PropertyIds.IccProfile: return new ColourProfileValuesProvider(this);
                case PropertyIds.RasterisePolicy: return new RasterisePolicyTypeValuesProvider();
                case PropertyIds.PaletteType: return new PaletteTypeValuesProvider();
                case PropertyIds.AcadVersion: return new AcadVersionTypeValuesProvider();
                case PropertyIds.AcadLayerBehaviour: return new AcadLayerBehaviourTypeValuesProvider();
                case PropertyIds.AcadGradientStrokeBehaviour: return new AcadGradientStrokeBehaviourTypeValuesProvider();
                case PropertyIds.AcadGradientFillBehaviour: return new AcadGradientFillBehaviourTypeValuesProvider();
                case PropertyIds.AcadBitmapStrokeBehaviour: return new AcadBitmapStrokeBehaviourTypeValuesProvider();
                case PropertyIds.AcadBitmapFillBehaviour: return new AcadBitmapFillBehaviourTypeValuesProvider();
                case PropertyIds.AcadPressureBehaviour: return new AcadPressureBehaviourTypeValuesProvider();
                case PropertyIds.AcadOverweightBehaviour: return new AcadOverweightBehaviourTypeValuesProvider();
                case PropertyIds.AcadDashedBehaviour: return new AcadDashedBehaviourTypeValuesProvider();
                case PropertyIds.CicpPrimaries: return new CicpPrimariesValuesProvider();
                case PropertyIds.CicpTransfer: return new CicpTransferFunctionValuesProvider();
                case PropertyIds.PdfCompatibility: return new PdfCompatibiltyValuesProvider();
                case PropertyIds.PdfEmbedFonts: return new PdfEmbedFontsValuesProvider(this);
                case PropertyIds.PdfColourSpace: return new ColourSpaceValuesProvider(this);
                case PropertyIds.ExrCompressionMethod: return new ExrCompressionMethodTypeValuesProvider();
                case PropertyIds.TiffCompressionMethod: return new TiffCompressionMethodTypeValuesProvider();
                case PropertyIds.EPubCoverPageType: return new EPubCoverPageTypeValuesProvider();
                case PropertyIds.EPUBCoverPageSelection: return new EPUBCoverPageValuesProvider();
                case PropertyIds.EPubPaginationSourceType: return new EPUBPaginationSourceTypeValuesProvider();
                default: return null;
            }
        }

        /// <summary>
        /// A value the user changes is handed on with the options, which makes the preview again.
        /// </summary>
        private void Property_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "V")
                OnPropertyChanged(nameof(Options));
        }

        /// <summary>
        /// A holder of the option values as they stand.
        /// </summary>
        public FileExportOptionsWrapper GetFileExportOptionsWrapper()
        {
            Dictionary<PropertyIds, object> values = new Dictionary<PropertyIds, object>();
            foreach (KeyValuePair<PropertyIds, ExportProperty> pair in m_properties)
                values.Add(pair.Key, pair.Value.V);
            return new FileExportOptionsWrapper(values);
        }

        /// <summary>
        /// The option of the given id. An option that was never handed in reads as 0, the first
        /// value of its enum, and is not shown.
        /// </summary>
        public ExportProperty GetProperty(PropertyIds id)
        {
            ExportProperty property;
            if (!m_properties.TryGetValue(id, out property))
            {
                property = new ExportProperty(id, default(Renderer.FileExportOptionsChanges.Flags));
                property.V = 0;
                m_properties.Add(id, property);
            }
            return property;
        }
    }
}
