// Stands in for the native engine: the trampolines of the export options data source into the
// engine, which checks the options and limits the pixel formats to those the chosen file type can
// write. The engine is not here: there are no limits to check against.
using System.Collections.ObjectModel;

namespace Velmelia.Interop.Persona.Data
{
    public partial class ExportOptionsDataSource
    {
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
