using System.Collections.Generic;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source behind the advanced options of the export dialog: the file type chosen and
    /// the value of each export option, read by the values providers of the option lists. Its options
    /// are handed to the export model as a FileExportOptionsWrapper and taken back from it.
    /// </summary>
    public partial class ExportOptionsDataSource : DataSource
    {
        private readonly Dictionary<PropertyIds, Property> m_properties = new Dictionary<PropertyIds, Property>();
        private FileTypeItem m_currentFileType;
        private bool m_canEmbedMetadata;
        private Document m_document;
        private BookEntry m_book;
        private ExportScope m_exportScope;

        /// <summary>
        /// One export option of the data source; V holds its value.
        /// </summary>
        public class Property
        {
            public object V { get; set; }
        }

        public ExportOptionsDataSource()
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
        /// Takes the option values of the given options and keeps the document, book and scope
        /// they are for.
        /// </summary>
        public void SetupFromExportOptions(FileExportOptionsWrapper options, bool canEmbedMetadata, Document document, BookEntry book, ExportScope exportScope)
        {
            m_canEmbedMetadata = canEmbedMetadata;
            m_document = document;
            m_book = book;
            m_exportScope = exportScope;
            if (options != null)
            {
                foreach (KeyValuePair<PropertyIds, object> pair in options.Values)
                    GetProperty(pair.Key).V = pair.Value;
            }
            OnPropertyChanged(string.Empty);
        }

        /// <summary>
        /// A holder of the option values as they stand.
        /// </summary>
        public FileExportOptionsWrapper GetFileExportOptionsWrapper()
        {
            Dictionary<PropertyIds, object> values = new Dictionary<PropertyIds, object>();
            foreach (KeyValuePair<PropertyIds, Property> pair in m_properties)
                values.Add(pair.Key, pair.Value.V);
            return new FileExportOptionsWrapper(values);
        }

        /// <summary>
        /// The option of the given id. An option that was never given a value reads as 0, the
        /// first value of its enum.
        /// </summary>
        public Property GetProperty(PropertyIds id)
        {
            Property property;
            if (!m_properties.TryGetValue(id, out property))
            {
                property = new Property { V = 0 };
                m_properties.Add(id, property);
            }
            return property;
        }
    }
}
