namespace Velmelia.Interop.Persona.Models
{
    /// <summary>
    /// The model of the print dialog: the colour model, which the dialog shows.
    /// </summary>
    public class PrintDocumentDialogModel
    {
        private readonly PrintColourDialogModel m_colour = new PrintColourDialogModel();

        public PrintColourDialogModel Colour
        {
            get { return m_colour; }
        }
    }
}
