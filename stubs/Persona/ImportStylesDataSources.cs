// Stands in for the native engine: the data sources that the engine creates for its import text
// styles and import table formats dialogs, and the imports that it runs once a dialog is
// confirmed. The stand-in has no document to import into, so the imports change nothing.
namespace Velmelia.Interop.Persona.Data
{
    public class ImportTextStyleDataSource : DataSource
    {
        /// <summary>
        /// The engine copies the chosen text styles into the document.
        /// </summary>
        public void DoImportTextStyles()
        {
        }
    }

    public class ImportTableFormatsDataSource : DataSource
    {
        /// <summary>
        /// The engine copies the chosen table formats into the document.
        /// </summary>
        public void OKClicked()
        {
        }
    }
}
