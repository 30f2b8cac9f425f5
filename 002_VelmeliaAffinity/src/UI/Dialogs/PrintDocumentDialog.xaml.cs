using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Models;
using System.Windows;

namespace Velmelia.Affinity.UI.Dialogs;

/// <summary>
/// Full print dialog with options, preview, etc
/// </summary>
public partial class PrintDocumentDialog : AffinityDialog
{
    /// <summary>
    /// Constructor.
    /// </summary>
    public PrintDocumentDialog(Document document)
    {
        InitializeComponent();
        Title = string.Format(Velmelia.Affinity.Resources.StringTable.PrintDocumentDialog_Title, System.IO.Path.GetFileName(document.Path));
        DataContext = new PrintDocumentDialogModel();
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    public PrintDocumentDialog(BookEntry book)
    {
        InitializeComponent();
        Title = string.Format(Velmelia.Affinity.Resources.StringTable.PrintDocumentDialog_Title, book.Name);
        DataContext = new PrintDocumentDialogModel();
    }

    /// <summary>
    /// Returns the dialog model.
    /// </summary>
    public PrintDocumentDialogModel GetDocumentModel()
    {
        // This throws InvalidCastException if DataContext has been replaced with anything other
        // than a PrintDocumentDialogModel.
        return (PrintDocumentDialogModel)this.DataContext;
    }
}
