using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// The dialog that converts the document's notes; its choices and
    /// buttons are the reflected items of its data source. The caller disposes the data source
    /// once the dialog returns.
    /// </summary>
    public class ConvertNotesDialog : ReflectedLayoutDialog
    {
        public ConvertNotesDialog(ConvertNotesDataSource dataSource)
            : base(dataSource)
        {
            CallerIsResponsibleForDataSource = true;
            Owner = System.Windows.Application.Current?.MainWindow;
        }
    }
}
