// Stands in for the native engine: the fields page reads the fields of the current document from
// the engine, the language of the text at the selection (which names the fields' values), and
// has the engine build the format controls of a field. The engine is not here: the document has
// no field, so the list keeps what it holds, the language stays as it is, and a field's format
// model holds no control.

namespace Velmelia.Interop.Persona.Data
{
    public partial class FieldsPageDataSource
    {
        private void Fill()
        {
        }

        private void OnPossibleLanguageChange()
        {
        }

        public FieldFormatViewModel CreateFormatModel(FieldViewModel field)
        {
            return new FieldFormatViewModel();
        }
    }
}
