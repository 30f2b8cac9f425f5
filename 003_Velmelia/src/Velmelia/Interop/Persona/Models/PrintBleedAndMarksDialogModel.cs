/*
 * Print bleed and marks dialog model whose two Initialise overloads take no action, and whose
 * BaseModel returns the stored print document model field.
 */
namespace Velmelia.Interop.Persona.Models
{
    public class PrintBleedAndMarksDialogModel : DialogModelBase
    {
        PrintDocumentModel  m_model;


        public override void Initialise(Velmelia.Interop.Persona.Data.BookEntry book)
        {
        }
        public override void Initialise(Document document)
        {
        }

        public PrintDocumentModel BaseModel
        {
            get
            {
                return m_model;
            }
        }
    }
}
