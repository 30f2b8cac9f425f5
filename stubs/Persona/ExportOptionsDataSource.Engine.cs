// Stands in for the native engine: the trampolines of the export options data source into the
// engine, which fills the options from a document's export settings, checks them and limits the
// pixel formats to those the chosen file type can write. The stand-in keeps what it is given.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Velmelia.Interop.Persona.Data
{
    public partial class ExportOptionsDataSource
    {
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
        /// The engine holds the limits of each option; the stand-in has none to check against.
        /// </summary>
        public bool Validate()
        {
            return true;
        }

        /// <summary>
        /// The engine takes out the formats that the chosen file type cannot write; the stand-in
        /// knows no file type's formats, so the list stays as it is.
        /// </summary>
        internal void ValidateExportFormats(ObservableCollection<PixelFormatItem> pixelFormats)
        {
        }
    }
}
